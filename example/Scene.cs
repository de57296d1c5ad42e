// The start: does Unity's part, building the scene, setting the scripts' fields and running Start and Update each frame.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Builds a scene with ground, one memory per argument number and a player with a child eyes
// object, setting the scripts' fields by reflection. It then calls Start once. For each input line
// of five numbers it sets the input, calls Update, and prints the player's position followed by
// the active texts. The scene list is static, so clearing it first keeps objects from an earlier
// run out of this one.
GameObject.scene.Clear();

T Add<T>(GameObject obj, params object[] fields) where T : MonoBehaviour, new()
{
    var component = obj.AddComponent<T>();
    // Fields arrive as name, value pairs and are set by reflection whatever their access, so
    // private fields can be filled.
    for (int i = 0; i < fields.Length; i += 2)
        typeof(T).GetField((string)fields[i], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(component, fields[i + 1]);
    return component;
}

var ground = new GameObject { layer = 8 };
Add<Collider>(ground, "size", new Vector3(100, 1, 100));
for (int i = 0; i < args.Length; i++)
{
    var memory = new GameObject();
    // Memories sit 3 apart along x at height 1.5 and z 3, so the arguments "4 5" put memories at x
    // 0 and x 3.
    memory.transform.localPosition = new(3 * i, 1.5f, 3);
    Add<Collider>(memory);
    Add<memoryScript>(memory, "numberToMatch", int.Parse(args[i]));
}

var player = new GameObject();
player.transform.localPosition = new(0, 0.5f, 0);
Add<playerStats>(player, "stabilityMeter", Add<Text>(new GameObject()));
Add<playerMovement>(player, "controller", Add<CharacterController>(player), "groundCheck", player.transform, "groundMask", new LayerMask { value = 1 << 8 });
var eyes = new GameObject();
eyes.transform.parent = player.transform;
eyes.transform.localPosition = new(0, 1, 0);
Add<mouseLook>(eyes, "playerBody", player.transform, "player", player, "selectPointer", new GameObject(),
    "textMemoryNumber", Add<Text>(new GameObject()).gameObject, "memoryOnHand", Add<Text>(new GameObject()), "memoryScore", Add<Text>(new GameObject()));

void Call(string method)
{
    // The scene is copied first so objects destroyed during a call don't break the loop. Only
    // non-public methods are looked up.
    foreach (var component in GameObject.scene.ToList().SelectMany(o => o.components))
        component.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
}

Call("Start");
// These zeros become the previous frame for the first line, so a button held on that line counts
// as a fresh press.
Input.frame = new float[5];
string line;
while ((line = Console.ReadLine()) != null)
{
    Input.last = Input.frame;
    // Each line holds Mouse X, Mouse Y, Horizontal, Vertical and the mouse button, in the order
    // the stub's input reads them.
    Input.frame = line.Split(' ').Select(float.Parse).ToArray();
    Call("Update");
    var p = player.transform.position;
    var texts = GameObject.scene.Where(o => o.activeSelf).Select(o => o.GetComponent<Text>()).Where(t => t != null).Select(t => t.text);
    Console.WriteLine(string.Join(" | ", texts.Prepend($"{p.x:F2} {p.y:F2} {p.z:F2}")));
}

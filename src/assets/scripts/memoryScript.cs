using UnityEngine;

public class memoryScript : MonoBehaviour
{
    /// <summary>
    /// Zero cannot be carried, because mouseLook reads 0 as an empty hand.
    /// </summary>
    public int numberToMatch;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

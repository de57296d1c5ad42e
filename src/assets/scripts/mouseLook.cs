/*
 * Turns mouse motion into camera pitch and body yaw each frame, then casts a ray forward to find
 * objects that carry a memoryScript number. While such an object is targeted, a pointer and its
 * number are shown. A left click on it either stores that number in the player's playerStats when
 * the hand is empty, or compares it with the held number, updating score, stability and labels and
 * emptying the hand. Either way the object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class mouseLook : MonoBehaviour
{
    public float mouseSensitivity = 100f;
    public Transform playerBody;
    /// <summary>
    /// Accumulated pitch in degrees, kept across frames so the clamp limits the total tilt rather
    /// than each frame's change.
    /// </summary>
    float xRotation = 0f;
    [SerializeField] private GameObject selectPointer;
    [SerializeField] private GameObject textMemoryNumber;
    [SerializeField] private GameObject player;
    [SerializeField] private Text memoryOnHand;
    [SerializeField] private Text memoryScore;

    private enum State{
        Alive,
        Dead,
        Transcending,
    }
    // Start is called before the first frame update
    void Start()
    {
        // Locked cursor stays centred, so the mouse axes keep reporting movement.
        Cursor.lockState = CursorLockMode.Locked; 
    }

    // Update is called once per frame
    void Update()
    {
        float mouseX = Input.GetAxis("Mouse X") * mouseSensitivity * Time.deltaTime;
        float mouseY = Input.GetAxis("Mouse Y") * mouseSensitivity * Time.deltaTime;

        // Subtracting makes upward mouse movement tilt the view up; e.g. at 85 with a frame delta
        // of -10 the sum is 95, clamped to 90.
        xRotation -= mouseY;
        xRotation = Mathf.Clamp(xRotation, -90f, 90f);

        // Pitch goes only to this transform while yaw turns playerBody, so walking follows the
        // horizontal facing alone.
        transform.localRotation = Quaternion.Euler(xRotation, 0.0f, 0.0f);
        playerBody.Rotate(Vector3.up * mouseX);    
        interact();
    }
    private void interact(){
        // Unlimited-range ray along the view direction; only the nearest collider hit is
        // inspected.
        if(Physics.Raycast(transform.position, transform.forward, out RaycastHit hit, Mathf.Infinity)){
            memoryScript memoryScript = hit.collider.gameObject.GetComponent<memoryScript>();
            if(memoryScript != null){
                selectPointer.SetActive(true);
                textMemoryNumber.SetActive(true);
                textMemoryNumber.GetComponent<Text>().text = "" + memoryScript.numberToMatch;
                if(Input.GetMouseButtonDown(0)){
                    // A held value of 0 is the empty-hand marker.
                    if(player.GetComponent<playerStats>().memoryOnHand == 0 ){
                        player.GetComponent<playerStats>().memoryOnHand = memoryScript.numberToMatch;
                        Debug.Log("Memory collected");
                        memoryOnHand.text = "MEMORY IN HAND";
                    }
                    else{
                        // A match adds one point; a mismatch removes one and raises the stability
                        // meter by 10.
                        if(memoryScript.numberToMatch == player.GetComponent<playerStats>().memoryOnHand ){
                            player.GetComponent<playerStats>().memoryScore ++;
                        }
                        else{
                            player.GetComponent<playerStats>().memoryScore --;
                            player.GetComponent<playerStats>().worldStabilityMeter += 10;     
                        }
                        memoryScore.text = "" + player.GetComponent<playerStats>().memoryScore;
                        memoryOnHand.text = "HAND IS EMPTY";
                        player.GetComponent<playerStats>().memoryOnHand = 0;                        
                    }
                    Destroy(hit.collider.gameObject);
                }            
            }
            else{
                selectPointer.SetActive(false);
                textMemoryNumber.SetActive(false);
            }
        }
        else{
            selectPointer.SetActive(false);
            textMemoryNumber.SetActive(false);
        }

    }
}

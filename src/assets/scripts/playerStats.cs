using UnityEngine;
using UnityEngine.UI;

public class playerStats : MonoBehaviour
{
    public int memoryOnHand;
    public int worldStabilityMeter;
    public int memoryScore;
    [SerializeField] private Text stabilityMeter;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Text is rewritten every frame, so changes made by other scripts show without an explicit
        // call.
        SetWorldStabilityMeter();
    }
    private void SetWorldStabilityMeter(){
        stabilityMeter.text = "" + worldStabilityMeter;
    } 
}

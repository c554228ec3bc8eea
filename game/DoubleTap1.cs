using UnityEngine;


	public class DoubleTap1 : MonoBehaviour {

    private bool oneclick = false;
    private bool timer = false;
    private float timerdoubleclick;
    private float timersingleclick;
    private float delay = 0.25f;
    public GameObject doubletaptext1;
    public GameObject fuelempty1;


    // Use this for initialization
    void Start () {

        // Start clears the flag, so each load of this scene allows one new double tap.
        PlayerPrefs.SetInt("DoubleTap", 0);
        doubletaptext1.SetActive(true);
        fuelempty1.SetActive(false);


    }
	
	// Update is called once per frame
	void Update () {

        if (oneclick)
        {
            timersingleclick = Time.time;
            // A first tap expires after delay seconds (0.25), so the second tap must come within
            // that window.
            if (Time.time - timerdoubleclick > delay)
            {
                oneclick = false;
            }
        }


        // Taps count only while the flag is 0; after a double tap it stays 1 until Start runs
        // again.
        if (Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("DoubleTap") == 0)
        {
            //if this is a singletap
            if (!oneclick)
            {
                oneclick = true;
                timerdoubleclick = Time.time;
            }
            else
            {
                //do what you want to do here for double tapping
                oneclick = false;
                PlayerPrefs.SetInt("DoubleTap", 1);
                Debug.Log("DoubleTap");
            }

            //if its singletap
            if (oneclick)
            {
                timersingleclick = Time.time;

                if (Time.time - timerdoubleclick > delay)
                {
                    oneclick = false;
                }

            }
        }

    }
}

using UnityEngine;


	public class DragCamera1 : MonoBehaviour {

    private Vector3 startMousePos;
    private float camerapositionx;
    // Update is called once per frame
    void Update () {

		if (Input.GetMouseButtonDown (0)) {
			
			PlayerPrefs.SetInt ("MouseDragged", 1);
            
            startMousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
            // y is also zeroed so dragging moves the camera along x only.
            startMousePos.z = 0f; // set z to some value that will be the same for the second call to ScreenToWorldPoint below
            startMousePos.y = 0f;

        }
        if(Input.GetMouseButton(0))
        { 
            Vector3 offset = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            offset.z = 0f; // set z to same value that was used above
            offset.y = 0f;
            // The camera's own move shifts the next ScreenToWorldPoint result, which keeps the
            // grabbed point under the pointer.
            transform.position += startMousePos - offset;

            camerapositionx = transform.position.x;

            // Left limit: x below 0 snaps the camera back to (0, 0, -12).
            if (camerapositionx < 0)
            {
                transform.position = new Vector3(0f, 0f, -12f);
            }


        }
        if (Input.GetMouseButtonUp(0))
        {
			PlayerPrefs.SetInt ("MouseDragged", 0);
            Debug.Log("mouse up");

        }

    }



}

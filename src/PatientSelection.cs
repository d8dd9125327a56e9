/*
 * Lets the player pick a boy or girl patient by touch or left click, saves the pick in PlayerPrefs
 * under "Patient", and opens the matching eye-cleaning scene. Update calls clickButtons for the
 * mouse, then runs the same raycast-and-name dispatch for each touch that began this frame.
 * Picking a patient shows its tick, hides the other tick, and turns on btnNext's renderer and
 * collider. Next reads the saved pick back, and any value other than "Boy" opens the girl scene.
 */
using UnityEngine;

public class PatientSelection : MonoBehaviour {
	/// <summary>
	/// Pressed-state image for the back button, made visible just before the main scene loads.
	/// </summary>
	public GameObject btnBackPressed;
	public GameObject btnNextPressed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		            clickButtons();
                    // Only the Began phase acts, so a finger held on a button fires once.
                    foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began) { 
                
              
            Vector2 pos = new Vector2(touch.position.x, touch.position.y);
                // A zero-length raycast from the touch's world point returns whichever 2D collider
                // lies under it.
                RaycastHit2D hitInfo = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(pos), Vector2.zero);
                if (hitInfo)
                {
                    // Buttons are told apart by GameObject name, so renaming a scene object breaks
                    // its branch.
                    if (hitInfo.transform.name.Equals("btnBoy"))
                    {
                        PlayerPrefs.SetString("Patient", "Boy");
                        GameObject.Find("tickBoy").renderer.enabled = true;
                        GameObject.Find("tickGirl").renderer.enabled = false;
                        // Turning on the collider is what lets later raycasts hit btnNext.
                        GameObject.Find("btnNext").collider2D.enabled = true;
                        GameObject.Find("btnNext").renderer.enabled = true;
                    }
                    else if (hitInfo.transform.name.Equals("btnGirl"))
                    {
                        PlayerPrefs.SetString("Patient", "Girl");
                        GameObject.Find("tickBoy").renderer.enabled = false;
                        GameObject.Find("tickGirl").renderer.enabled = true;
                        GameObject.Find("btnNext").collider2D.enabled = true;
                        GameObject.Find("btnNext").renderer.enabled = true;
                    }
                    else if (hitInfo.transform.name.Equals("btnPre"))
                    {
                        btnBackPressed.renderer.enabled=true;
                        Application.LoadLevel("main");
                    }
                    else if (hitInfo.transform.name.Equals("btnNext"))
                    {
                        btnNextPressed.renderer.enabled = true;
                        // The pick is read back from PlayerPrefs rather than from a field, so a
                        // pick saved by either input path is used.
                        if (PlayerPrefs.GetString("Patient").Equals("Boy"))
                        {
                            Application.LoadLevel("BoyCleaningEyes");
                        }
                        else
                        {
                            Application.LoadLevel("GirlCleaningEyes");
                        }
                    }
                } 
                  
            }
        }
    }
    /// <summary>
    /// Mouse twin of the touch loop in Update; a change to one branch must be copied to the other.
    /// </summary>
    void clickButtons()
    {
        // True only on the frame the left button goes down, so holding it does nothing more.
        if (Input.GetMouseButtonDown(0))
        {
            // if left button pressed...
            Vector2 pos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            RaycastHit2D hitInfo = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(pos), Vector2.zero);
            if (hitInfo)
            {
                if (hitInfo.transform.name.Equals("btnBoy"))
                {
                    PlayerPrefs.SetString("Patient", "Boy");
                    GameObject.Find("tickBoy").renderer.enabled = true;
                    GameObject.Find("tickGirl").renderer.enabled = false;
                    GameObject.Find("btnNext").collider2D.enabled = true;
                    GameObject.Find("btnNext").renderer.enabled = true;
                }
                else if (hitInfo.transform.name.Equals("btnGirl"))
                {
                    PlayerPrefs.SetString("Patient", "Girl");
                    GameObject.Find("tickGirl").renderer.enabled = true;
                    GameObject.Find("tickBoy").renderer.enabled = false;
                    GameObject.Find("btnNext").collider2D.enabled = true;
                    GameObject.Find("btnNext").renderer.enabled = true;
                }
                else if (hitInfo.transform.name.Equals("btnPre"))
                {
                    btnBackPressed.renderer.enabled=true;
                    Application.LoadLevel("main");
                }
                else if (hitInfo.transform.name.Equals("btnNext"))
                {
                    btnNextPressed.renderer.enabled = true;
                    if (PlayerPrefs.GetString("Patient").Equals("Boy"))
                    {
                        Application.LoadLevel("BoyCleaningEyes");
                    }
                    else
                    {
                        Application.LoadLevel("GirlCleaningEyes");
                    }
                }

            } 
        }
    }
}

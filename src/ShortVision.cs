/*
 * Runs a five-step answer drill: each step shows one hand, and the right answer is the collider
 * named by the expected digit, which is 3, 2, 5, 1 and then 4. A right click ticks the answer,
 * shows expressions[0] and messages[1], advances question and sets preparefornext. Once
 * delayfornext passes 2 seconds, Update shows the next hand, clears the ticks and restores
 * expressions[1]. Any other hit shows expressions[2] and messages[2]. After the fifth answer
 * btnNext appears, and clicking it opens the boy or girl colour scene from the "Patient" pick.
 */
using UnityEngine;

public class ShortVision : MonoBehaviour {
    /// <summary>
    /// One entry per question, indexed by question, so it needs at least five entries; ticks
    /// follows the same rule.
    /// </summary>
    public GameObject[] hands;
    public GameObject[] ticks;
    /// <summary>
    /// Index 1 is shown while waiting for an answer, 0 after a right one and 2 after a wrong one;
    /// messages uses indices 1 and 2 the same way.
    /// </summary>
    public GameObject[] expressions;
    public GameObject[] messages;
    public GameObject btnNextPressed;
	/// <summary>
	/// Current step, from 0 to 5; 5 means all five are answered.
	/// </summary>
	private int question;
	/// <summary>
	/// Seconds since the last right answer; only a right answer resets it.
	/// </summary>
	private float delayfornext;
	private int preparefornext;

	// Use this for initialization
	void Start () {
		question = 0;
		delayfornext = 0;
		preparefornext = 0;
		messages [0].renderer.enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		delayfornext += Time.deltaTime;
		            // Runs after the timer grows, so a right click in this frame restarts the
		            // 2-second wait from 0.
		            clickButtons();
		// Example: two seconds after the first right answer, hand 1 shows; after the fifth answer,
		// question is 5 and no switch happens.
		if (delayfornext > 2 && preparefornext == 1 && question<5) {

			for (int i = 0; i<5; i++){
					if (i == question) {
							hands [i].renderer.enabled = true;
					} else {
							hands [i].renderer.enabled = false;
					}
				ticks[i].renderer.enabled = false;
				preparefornext = 0;
			}
			expressions[0].renderer.enabled = false;
			expressions[1].renderer.enabled = true;
			expressions[2].renderer.enabled = false;
			messages[1].renderer.enabled = false;
			messages[2].renderer.enabled = false;
		}
		// Checked every frame, so btnNext stays shown and clickable after the last answer.
		if (question == 5) {
			GameObject.Find("btnNext").renderer.enabled = true;
			GameObject.Find("btnNext").collider2D.enabled = true;
		}
	}
    void clickButtons()
    {
        if (Input.GetMouseButtonDown(0))
        { // if left button pressed...
            Vector2 pos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            RaycastHit2D hitInfo = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(pos), Vector2.zero);
            if (hitInfo)
            {
                Debug.Log(hitInfo.transform.name);
                // Each branch needs both the expected name and the current step, so a right digit
                // at the wrong step falls to the wrong-answer branch.
                if (hitInfo.transform.name.Equals("3") && question==0)
                {
                    ticks[question].renderer.enabled=true;
					delayfornext=0;
					question++;
					preparefornext=1;
					expressions[0].renderer.enabled = true;
					expressions[1].renderer.enabled = false;
					expressions[2].renderer.enabled = false;
					messages[1].renderer.enabled = true;
					messages[2].renderer.enabled = false;
                }
                else if (hitInfo.transform.name.Equals("2") && question==1)
                {
					ticks[question].renderer.enabled=true;
					delayfornext=0;
					question++;
					preparefornext=1;
					expressions[0].renderer.enabled = true;
					expressions[1].renderer.enabled = false;
					expressions[2].renderer.enabled = false;
					messages[1].renderer.enabled = true;
					messages[2].renderer.enabled = false;
                }
                else if (hitInfo.transform.name.Equals("5") && question==2)
                {
					ticks[question].renderer.enabled=true;
					delayfornext=0;
					question++;
					preparefornext=1;
					expressions[0].renderer.enabled = true;
					expressions[1].renderer.enabled = false;
					expressions[2].renderer.enabled = false;
					messages[1].renderer.enabled = true;
					messages[2].renderer.enabled = false;
                }
                else if (hitInfo.transform.name.Equals("1") && question==3)
                {
					ticks[question].renderer.enabled=true;
					delayfornext=0;
					question++;
					preparefornext=1;
					expressions[0].renderer.enabled = true;
					expressions[1].renderer.enabled = false;
					expressions[2].renderer.enabled = false;
					messages[1].renderer.enabled = true;
					messages[2].renderer.enabled = false;
                }
                else if (hitInfo.transform.name.Equals("4") && question==4)
                {
					ticks[question].renderer.enabled=true;
					delayfornext=0;
					question++;
					preparefornext=1;
					expressions[0].renderer.enabled = true;
					expressions[1].renderer.enabled = false;
					expressions[2].renderer.enabled = false;
					messages[1].renderer.enabled = true;
					messages[2].renderer.enabled = false;
                }
                else if (hitInfo.transform.name.Equals("btnNext"))
                {
					GameObject.Find("btnNext").renderer.enabled = false;
					GameObject.Find("btnNext").collider2D.enabled = false;
                    btnNextPressed.renderer.enabled = true;
                    if (PlayerPrefs.GetString("Patient").Equals("Boy"))
                    {
                        Application.LoadLevel("BoyColor");
                    }
                    else
                    {
                        Application.LoadLevel("GirlColor");
                    }
                }
                else
                {
					expressions[0].renderer.enabled = false;
					expressions[1].renderer.enabled = false;
					expressions[2].renderer.enabled = true;
					messages[1].renderer.enabled = false;
					messages[2].renderer.enabled = true;
                }

            } 
        }
    }
}

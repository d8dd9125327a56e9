/*
 * Moves a tissue toward each moving touch, clamped to the screen, and fades every "dirt"-tagged
 * collider it enters. Once two dirt objects are destroyed, Update destroys the tissue and shows
 * btnNext with its collider.
 */
using UnityEngine;

public class Tissue : MonoBehaviour {
    public Camera cam;
    private float maxWidth;
    private float maxHeight;
    Color color;
    private int removedDirt;
    
	// Use this for initialization
	void Start () {
        removedDirt = 0;
        if (cam == null)
        {
            cam = Camera.main;
        }

        Vector3 upperCorner = new Vector3(Screen.width, Screen.height, 0.0f);
        Vector3 worldCorner = cam.ScreenToWorldPoint(upperCorner);
        float halfWidth = this.renderer.bounds.extents.x;
        float halfHeight = this.renderer.bounds.extents.y;
        // The limits keep the whole tissue on screen and are mirrored for negative values; e.g. a
        // corner x of 5 and a half width of 1 clamp the centre to -4..4.
        maxWidth = worldCorner.x - halfWidth;
        maxHeight = worldCorner.y - halfHeight;
	}
	
	// Update is called once per frame
	void Update () {
        foreach (Touch touch in Input.touches)
		{
		    if (touch.phase == TouchPhase.Moved)
		    {
                 Vector3 pos = cam.ScreenToWorldPoint(touch.position);
                 Vector3 followPos = new Vector3(pos.x, pos.y, 0);
                 float restrictedX = Mathf.Clamp(followPos.x, -maxWidth, maxWidth);
                 float restrictedY = Mathf.Clamp(followPos.y, -maxHeight, maxHeight);
                 followPos = new Vector3(restrictedX, restrictedY, followPos.z);

                 // Speed is 20 units per second, about 0.33 units per frame at 60 fps.
                 transform.position = Vector3.MoveTowards(transform.position, followPos, Time.deltaTime*20);
                 
		    }
		}
        if (removedDirt == 2)
        {
            Destroy(transform.gameObject);
            GameObject.Find("btnNext").renderer.enabled = true;
            GameObject.Find("btnNext").collider2D.enabled = true;
        }
	}
    void OnTriggerEnter2D(Collider2D col)
    {

        if (col.transform.tag.Equals("dirt"))
        {
            // Color is a struct, so it is edited as a copy and written back.
            color = col.renderer.material.color;
            // From full alpha, five entries bring alpha to about 0, which is below 0.1.
            color.a -= 0.2f;
            col.renderer.material.color = color;
            if (col.renderer.material.color.a < 0.1)
            {
                Debug.Log("Dirt int:" + removedDirt);
                Destroy(col.gameObject);
                removedDirt++;
            }
        }
    }
}

using UnityEngine;

/// <summary>
/// Removes itself on hitting a red-eye spot and lowers that spot's alpha by 0.33. Three hits take
/// an opaque spot to about 0.01.
/// </summary>
public class selfDestruct : MonoBehaviour {
    Color leftSpotColor;
    Color rightSpotColor;
	// Use this for initialization
	void Start () {
        // Color is a struct, so these are copies. Each hit copies the spot's colour anew, so drops
        // alive at the same time each count, then decrements the copy and writes it back.
        leftSpotColor = GameObject.Find("red-eye-leftspot").renderer.material.color;
        rightSpotColor = GameObject.Find("red-eye-rightspot").renderer.material.color;
	}
	
	void OnTriggerEnter2D(Collider2D col)
    {
        if (col.transform.name.Equals("red-eye-leftspot"))
        {
            Destroy(this.gameObject);
            leftSpotColor = col.renderer.material.color;
            leftSpotColor.a -= 0.33f;
            col.renderer.material.color = leftSpotColor;
        }
        if (col.transform.name.Equals("red-eye-rightspot"))
        {
            Destroy(this.gameObject);
            rightSpotColor = col.renderer.material.color;
            rightSpotColor.a -= 0.33f;
            col.renderer.material.color = rightSpotColor;
        }
    }
}

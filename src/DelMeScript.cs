using UnityEngine;

public class DelMeScript : MonoBehaviour {

    public GameObject Effect;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Space)){
            GameObject scoreEffect = Instantiate(Effect,transform.position,transform.rotation);
            // The integer Range excludes its maximum, so the score runs from 0 to 998.
            scoreEffect.GetComponent<ScoreCounterEffect>().Score = Random.Range(0,999);
        }
    }
}

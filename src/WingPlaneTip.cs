/*
 * Plays the attached DlgAction show animation each time the tip is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class WingPlaneTip : MonoBehaviour
{  
    private void OnEnable()
    {
        GetComponent<DlgAction>().Show();
    }    

	void Start ()
    {

    }

	void Update ()
    {
		
	}
    
}

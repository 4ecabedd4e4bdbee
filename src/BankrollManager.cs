using UnityEngine;

public class BankrollManager : MonoBehaviour {



    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Private and never called in this class, so it is presumably reached by name through a Unity
	/// message such as SendMessage.
	/// </summary>
	private void saveBankrollReceiver(float val){
        Debug.Log("************* saveBankrollReceiver ****************** : " + val);
        // The save runs as a coroutine on this MonoBehaviour, so it stops if this object is
        // disabled or destroyed.
        StartCoroutine(LeaderBoardsController.saveBankRollValue(val));
	
	}

}

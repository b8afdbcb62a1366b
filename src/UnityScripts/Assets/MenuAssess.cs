/*
 * Handles a rating prompt button: after a 0.81 s delay, the Yes choice stores assesWhat as 1,
 * opens a URL and quits, while the No choice just quits.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode()]
public class MenuAssess : MonoBehaviour {
	
	public bool No;
	public bool Yes;

	public virtual void OnMouseDown () {
		if (Yes) StartCoroutine( YesDo() );
		if (this.No) StartCoroutine( NoDo() );
	}
	
	public virtual IEnumerator  YesDo () {
		yield return new WaitForSeconds(0.81f);
		PlayerPrefs.SetFloat("assesWhat", 1);
		Application.OpenURL("https://store.example/app/rate-this-game");
		Application.Quit();
	}
	
	public virtual IEnumerator  NoDo () {
		yield return new WaitForSeconds(0.81f);
		Application.Quit();
	}

}

/*
 * Toggles an effects setting stored in PlayerPrefs as SaveEffects, where 1 means on and 0 means
 * off. Start loads it, defaults to 1 when it is unset, and shows the matching icon at once. Each
 * click flips the value, then after 0.81 s saves it and swaps the icons and the layer of
 * EffectsNaw.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode()]
public class MenuEffects : MonoBehaviour {

	public GameObject EffectsYes;
	public GameObject EffectsNo;
	public GameObject EffectsNaw;
	private float SaveEffects;

	public virtual void Start () {
		if (PlayerPrefs.HasKey("SaveEffects")) {
			SaveEffects = PlayerPrefs.GetFloat("SaveEffects");
		} else {
			SaveEffects = 1;
			StartCoroutine( SaveInform() );
		}	
		GlobalControlNaw();
	}

	public virtual void OnMouseDown () {
		if (SaveEffects==0) SaveEffects = 1;
		else SaveEffects = 0;
		StartCoroutine( SaveInform() );
		StartCoroutine( GlobalControl() );
	}
	
	public virtual IEnumerator  SaveInform () {
		yield return new WaitForSeconds(0.81f);
		PlayerPrefs.SetFloat("SaveEffects", SaveEffects);
		PlayerPrefs.Save();
	}
	
	public virtual IEnumerator  GlobalControl () {
		// The branch is picked from SaveEffects at click time, before the wait, while SaveInform
		// reads the value after its own wait.
		if (SaveEffects == 0) {
			yield return new WaitForSeconds(0.81f);
			EffectsYes.SetActive(false);
			EffectsNo.SetActive(true);
			EffectsNaw.layer = 8;
		} else {
			yield return new WaitForSeconds(0.81f);
			EffectsYes.SetActive(true);
			EffectsNo.SetActive(false);
			EffectsNaw.layer = 0;
		}
	}
	
	public virtual void GlobalControlNaw () {
		if (SaveEffects == 0) {
			EffectsYes.SetActive(false);
			EffectsNo.SetActive(true);
		} else {
			EffectsYes.SetActive(true);
			EffectsNo.SetActive(false);
		}
	}

}

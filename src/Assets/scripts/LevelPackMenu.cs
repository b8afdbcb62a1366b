/*
 * Runs a 20-level selection screen. Start reads the saved unlock count and tints the icons, and a
 * click records the chosen level. FixedUpdate then lifts the pack upward, and Load fades the
 * screen and switches scenes. Two fields carry the shared state. LevelPack_1Info holds the highest
 * unlocked level and is read once in Start. pusk is set to 1 by OnMouseDown to start the rise and
 * cleared by FixedUpdate when it starts Load. The chosen level reaches the next scene only through
 * the "LevelPackNawGet" PlayerPrefs key, which is written before pusk is set.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode]
public class LevelPackMenu : MonoBehaviour
{
	/// <summary>
	/// Lifted 0.2 units per fixed step once a level is picked; its y reaching 10 ends the rise.
	/// </summary>
	public GameObject RisingPack;

	/// <summary>
	/// Load expects this object to carry a ScreenFader component and calls it directly.
	/// </summary>
	public GameObject FonBlack;

	/// <summary>
	/// 1 while RisingPack should rise, 0 otherwise; set by OnMouseDown and cleared by FixedUpdate
	/// just before Load starts.
	/// </summary>
	private int pusk;

	/// <summary>
	/// Icons for levels 1 to 20. All twenty must be assigned, because OpenColor writes each one.
	/// </summary>
	public SpriteRenderer LevelIcon1;

	public SpriteRenderer LevelIcon2;

	public SpriteRenderer LevelIcon3;

	public SpriteRenderer LevelIcon4;

	public SpriteRenderer LevelIcon5;

	public SpriteRenderer LevelIcon6;

	public SpriteRenderer LevelIcon7;

	public SpriteRenderer LevelIcon8;

	public SpriteRenderer LevelIcon9;

	public SpriteRenderer LevelIcon10;

	public SpriteRenderer LevelIcon11;

	public SpriteRenderer LevelIcon12;

	public SpriteRenderer LevelIcon13;

	public SpriteRenderer LevelIcon14;

	public SpriteRenderer LevelIcon15;

	public SpriteRenderer LevelIcon16;

	public SpriteRenderer LevelIcon17;

	public SpriteRenderer LevelIcon18;

	public SpriteRenderer LevelIcon19;

	public SpriteRenderer LevelIcon20;

	/// <summary>
	/// Highest unlocked level. It comes from the float key "LevelPackSAVE" cast to int, which
	/// truncates, so 3.9 gives 3. It is 1 when the key is missing.
	/// </summary>
	private int LevelPack_1Info;

	/// <summary>
	/// A level N counts for a click only if its flag is set and N is at most LevelPack_1Info.
	/// </summary>
	public bool LevelSelectable1;

	public bool LevelSelectable2;

	public bool LevelSelectable3;

	public bool LevelSelectable4;

	public bool LevelSelectable5;

	public bool LevelSelectable6;

	public bool LevelSelectable7;

	public bool LevelSelectable8;

	public bool LevelSelectable9;

	public bool LevelSelectable10;

	public bool LevelSelectable11;

	public bool LevelSelectable12;

	public bool LevelSelectable13;

	public bool LevelSelectable14;

	public bool LevelSelectable15;

	public bool LevelSelectable16;

	public bool LevelSelectable17;

	public bool LevelSelectable18;

	public bool LevelSelectable19;

	public bool LevelSelectable20;

	/// <summary>
	/// Unity runs this as a coroutine on click. For each matching level it waits 0.81 s, then
	/// stores that index and sets pusk. If several flags match, the waits add up and the last index
	/// written wins.
	/// </summary>
	public IEnumerator OnMouseDown()
	{
		if (LevelSelectable1 && LevelPack_1Info >= 1)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 1);
			pusk = 1;
		}
		if (LevelSelectable2 && LevelPack_1Info >= 2)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 2);
			pusk = 1;
		}
		if (LevelSelectable3 && LevelPack_1Info >= 3)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 3);
			pusk = 1;
		}
		if (LevelSelectable4 && LevelPack_1Info >= 4)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 4);
			pusk = 1;
		}
		if (LevelSelectable5 && LevelPack_1Info >= 5)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 5);
			pusk = 1;
		}
		if (LevelSelectable6 && LevelPack_1Info >= 6)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 6);
			pusk = 1;
		}
		if (LevelSelectable7 && LevelPack_1Info >= 7)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 7);
			pusk = 1;
		}
		if (LevelSelectable8 && LevelPack_1Info >= 8)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 8);
			pusk = 1;
		}
		if (LevelSelectable9 && LevelPack_1Info >= 9)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 9);
			pusk = 1;
		}
		if (LevelSelectable10 && LevelPack_1Info >= 10)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 10);
			pusk = 1;
		}
		if (LevelSelectable11 && LevelPack_1Info >= 11)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 11);
			pusk = 1;
		}
		if (LevelSelectable12 && LevelPack_1Info >= 12)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 12);
			pusk = 1;
		}
		if (LevelSelectable13 && LevelPack_1Info >= 13)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 13);
			pusk = 1;
		}
		if (LevelSelectable14 && LevelPack_1Info >= 14)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 14);
			pusk = 1;
		}
		if (LevelSelectable15 && LevelPack_1Info >= 15)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 15);
			pusk = 1;
		}
		if (LevelSelectable16 && LevelPack_1Info >= 16)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 16);
			pusk = 1;
		}
		if (LevelSelectable17 && LevelPack_1Info >= 17)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 17);
			pusk = 1;
		}
		if (LevelSelectable18 && LevelPack_1Info >= 18)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 18);
			pusk = 1;
		}
		if (LevelSelectable19 && LevelPack_1Info >= 19)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 19);
			pusk = 1;
		}
		if (LevelSelectable20 && LevelPack_1Info >= 20)
		{
			yield return new WaitForSeconds(0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 20);
			pusk = 1;
		}
		// Reached after all checks whatever matched, so even a click that picks no level sets this
		// key and saves.
		PlayerPrefs.SetInt("hideads", 1);
		PlayerPrefs.Save();
		Debug.Log("To GAmePLay");
	}

	public void FixedUpdate()
	{
		if (pusk == 1)
		{
			// Rises while y is below 10; from y = 0 this takes about 50 fixed steps of 0.2 before
			// the else branch runs.
			if (!(RisingPack.transform.position.y >= 10))
			{
				Vector3 position = RisingPack.transform.position;
				position.y += 0.2f;
				RisingPack.transform.position = position;
			}
			else
			{
				// Cleared before starting Load so the coroutine starts once, not on every later
				// step while y stays at or above 10.
				pusk = 0;
				StartCoroutine(Load());
			}
		}
	}

	public IEnumerator Load()
	{
		ScreenFader fader = (ScreenFader) FonBlack.GetComponent(typeof(ScreenFader));
		fader.RihtPlus();
		// The 0.34 s pause lets the fader act before the scene at build index 1 is loaded.
		yield return new WaitForSeconds(0.34f);
		Application.LoadLevel(1);
	}

	public void Start()
	{
		Debug.Log("menu");
		LevelPack_1Info = !PlayerPrefs.HasKey("LevelPackSAVE") ? 1 : (int) PlayerPrefs.GetFloat("LevelPackSAVE");
		OpenColor();
	}

	public void OpenColor()
	{
		// Icon 1 is never set grey; it is left as it is only when the saved value truncates below
		// 1.
		if (LevelPack_1Info >= 1)
		{
			LevelIcon1.color = new Color(1f, 1f, 1f);
		}
		// Each icon N turns white when N is at most LevelPack_1Info and half grey otherwise. For
		// example, with 5 saved, icons 1 to 5 are white and 6 to 20 are grey.
		LevelIcon2.color = (LevelPack_1Info < 2 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
		LevelIcon3.color = (LevelPack_1Info < 3 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
		LevelIcon4.color = (LevelPack_1Info < 4 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
		LevelIcon5.color = (LevelPack_1Info < 5 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
		LevelIcon6.color = (LevelPack_1Info < 6 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
		LevelIcon7.color = (LevelPack_1Info < 7 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
		LevelIcon8.color = (LevelPack_1Info < 8 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
		LevelIcon9.color = (LevelPack_1Info < 9 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
		LevelIcon10.color = (LevelPack_1Info < 10 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
		LevelIcon11.color = (LevelPack_1Info < 11 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
		LevelIcon12.color = (LevelPack_1Info < 12 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
		LevelIcon13.color = (LevelPack_1Info < 13 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
		LevelIcon14.color = (LevelPack_1Info < 14 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
		LevelIcon15.color = (LevelPack_1Info < 15 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
		LevelIcon16.color = (LevelPack_1Info < 16 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
		LevelIcon17.color = (LevelPack_1Info < 17 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
		LevelIcon18.color = (LevelPack_1Info < 18 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
		LevelIcon19.color = (LevelPack_1Info < 19 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
		LevelIcon20.color = (LevelPack_1Info < 20 ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f));
	}
}

/*
 * Shows TapNext once the saved level count passes 20; otherwise hides its own object, using the
 * same default of 1.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Next : MonoBehaviour
{
	private int Level;

	public GameObject TapNext;

	public void Start()
	{
		Level = !PlayerPrefs.HasKey("LevelPackSAVE") ? 1 : (int) PlayerPrefs.GetFloat("LevelPackSAVE");
		Open();
	}

	public void Open()
	{
		if (Level > 20)
		{
			TapNext.SetActive(true);
		}
		else
		{
			gameObject.SetActive(false);
		}
	}
}

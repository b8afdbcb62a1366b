using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
[ExecuteInEditMode]
public class Next : MonoBehaviour
{
	private int Level;

	public GameObject TapNext;

	public Next()
	{
	}

	public new void Start()
	{
		Level = !PlayerPrefs.HasKey("LevelPackSAVE") ? 1 : (int) PlayerPrefs.GetFloat("LevelPackSAVE");
		Open();
	}

	public new void Open()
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

/*
 * Fades the object's sprite to opaque: RihtPlus starts it, then each FixedUpdate adds 0.1 alpha,
 * capped at 1, until full.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ScreenFader : MonoBehaviour
{

private int pusk;

public void RihtPlus()
  {
	pusk = 1;
  }

void FixedUpdate()
{
 if(pusk == 1)
  {
	SpriteRenderer Fon = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
	if(!(Fon.color.a >= 1))
	  {
		Color FonColor = Fon.color;
		FonColor.a += 0.1f;
		if(FonColor.a > 1) FonColor.a = 1;
		Fon.color = FonColor;
	  }
	else pusk = 0;
  }
}
}

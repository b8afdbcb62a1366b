/*
 * A click on this object waits 0.81 s, then makes each physics step call RihtPlus on FonScript's
 * ScreenFader, and 0.44 s later loads scene 0 (ThisMenu) or scene 1 (ThisReset).
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode]
public class Bar : MonoBehaviour
{

public bool ThisMenu;
public bool ThisReset;
public GameObject FonScript;

private int pusk;

IEnumerator OnMouseDown ()
{
 if(ThisMenu)
   { 
	yield return new WaitForSeconds (0.81f);
	pusk = 1;
	yield return new WaitForSeconds (0.44f);
	Application.LoadLevel(0);
   }
if(ThisReset)
   {
	yield return new WaitForSeconds (0.81f);
	pusk = 1;
	yield return new WaitForSeconds (0.44f);
	Application.LoadLevel(1);   
   }
}
void FixedUpdate()
{
// pusk is never reset, so the call repeats every step until the scene changes.
if(pusk == 1)
  {
	 ScreenFader fader = (ScreenFader)FonScript.GetComponent(typeof(ScreenFader));
	 fader.RihtPlus();
   }
}
}

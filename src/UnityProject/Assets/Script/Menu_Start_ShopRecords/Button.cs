/*
 * When a Player-tagged collider enters this trigger, it swaps ButtonActive and ButtonPassive and
 * runs CallProc, which, per its flags, toggles fields on GameObj's TurntableControl or starts
 * moving GameObj. FixedUpdate then slides GameObj by speed per physics step along MoveDirection
 * until Zapas is used up, with the direction alternating between presses.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Button : MonoBehaviour
{

public GameObject ButtonPassive;
public GameObject ButtonActive;
public bool StopShipsSame;
public bool StopShipsPlay;
public bool TransformObject;

public GameObject GameObj;

public float Zapas;
public float speed;

private float SaveZapas;

public Vector2 MoveDirection;

private int pusk;
private int Onepusk;
/// <summary>
/// Set on entry and cleared on exit of a Player collider, so one contact triggers only once.
/// </summary>
private int OneCall;
/// <summary>
/// Set by a TransformObject press and cleared when its move ends or a turntable branch switches on;
/// while it is set, entries are ignored.
/// </summary>
private int OneCall2;

  void Start()
  {
	SaveZapas = Zapas;
  }

void OnTriggerEnter2D(Collider2D other)
  {
	if(other.gameObject.tag == "Player" & OneCall == 0 & OneCall2 == 0)
	{
	 OneCall = 1;
     if(ButtonPassive.activeInHierarchy) 
	  {
		ButtonActive.SetActive(true);
		ButtonPassive.SetActive(false);
		CallProc();
	  }
	 else
	  {
		ButtonActive.SetActive(false);
		ButtonPassive.SetActive(true);
	    CallProc();
	  }
	} 
  }
 void OnTriggerExit2D(Collider2D other)
  {
    if(other.gameObject.tag == "Player") OneCall = 0;
  }
public void CallProc()
 {
if(StopShipsSame == true)
   {
	TurntableControl turntable = (TurntableControl)GameObj.GetComponent(typeof(TurntableControl));
	// Both fields end up as the negation of Bask_Forvard's old value, so Rotator follows it.
	if(turntable.Bask_Forvard)
	  {
	    turntable.Bask_Forvard = false;
	    turntable.Rotator = false; 
	  }
    else 
	  {
		turntable.Bask_Forvard = true;
	    turntable.Rotator = true;
		OneCall2 = 0;
	  }
   }
if(StopShipsPlay == true)
   {
	TurntableControl turntable = (TurntableControl)GameObj.GetComponent(typeof(TurntableControl));
	if(turntable.GoPlayerT)
	  {
	    turntable.GoPlayerT = false;
	    turntable.Rotator = false; 
	  }
    else 
	  {
		turntable.GoPlayerT = true;
	    turntable.Rotator = true;
		OneCall2 = 0;
	  }
   }
 if(TransformObject == true)
  {
	// pusk goes from 0 to −1 on the first press, then alternates 1, −1, so the first move takes
	// the −1 direction.
	if(pusk == 0) pusk = -1;
    else
      if(pusk == -1) pusk = 1;
	  else
		pusk = -1;

	// Restores the full travel from the value saved in Start, so each press moves the same
	// distance.
	Zapas = SaveZapas;
	Onepusk = 1;
	OneCall2 = 1;
   }
 }

 void FixedUpdate()
{
  if(Onepusk == 1)
 {
  if(pusk == 1)
  {
    // Zapas drops by speed each step, and the move stops on the first step where it is not
    // positive, so it can overshoot: Zapas 2 with speed 0.3 takes 7 steps and travels 2.1.
    if(MoveDirection.x == 1)
	  if(Zapas > 0)
	  {
		Vector3 position = GameObj.transform.localPosition;
		position.x -= speed;
		GameObj.transform.localPosition = position;
		Zapas -= speed;
	 }
	 else
	 {
		Onepusk = 0;
		OneCall2 = 0;
	 }
	if(MoveDirection.x == -1)
	  if(Zapas > 0)
	  {
		Vector3 position = GameObj.transform.localPosition;
		position.x += speed;
		GameObj.transform.localPosition = position;
		Zapas -= speed;
	 }
	 else
	 {
		Onepusk = 0;
		OneCall2 = 0;
	 }
	// Axes are tested separately with exact equality, so (1,1) moves on both axes and spends Zapas
	// twice per step.
	if(MoveDirection.y == 1)
	  if(Zapas > 0)
	  {
		Vector3 position = GameObj.transform.localPosition;
		position.y -= speed;
		GameObj.transform.localPosition = position;
		Zapas -= speed;
	 }
	 else
	 {
		Onepusk = 0;
		OneCall2 = 0;
	 }
	if(MoveDirection.y == -1)
	  if(Zapas > 0)
	  {
		Vector3 position = GameObj.transform.localPosition;
		position.y += speed;
		GameObj.transform.localPosition = position;
		Zapas -= speed;
	 }
     else
	 {
		Onepusk = 0;
		OneCall2 = 0;
	 }
  }
 // Mirror of the branch above with signs flipped: MoveDirection.x of 1 here moves +x.
 if(pusk == -1)
  {
    if(MoveDirection.x == 1)
	  if(Zapas > 0)
	  {
		Vector3 position = GameObj.transform.localPosition;
		position.x += speed;
		GameObj.transform.localPosition = position;
		Zapas -= speed;
	 }
	 else
	 {
		Onepusk = 0;
		OneCall2 = 0;
	 }
	if(MoveDirection.x == -1)
	  if(Zapas > 0)
	  {
		Vector3 position = GameObj.transform.localPosition;
		position.x -= speed;
		GameObj.transform.localPosition = position;
		Zapas -= speed;
	 }
	 else
	 {
		Onepusk = 0;
		OneCall2 = 0;
	 }
	if(MoveDirection.y == 1)
	  if(Zapas > 0)
	  {
		Vector3 position = GameObj.transform.localPosition;
		position.y += speed;
		GameObj.transform.localPosition = position;
		Zapas -= speed;
	 }
	 else
	 {
		Onepusk = 0;
		OneCall2 = 0;
	 }
	if(MoveDirection.y == -1)
	  if(Zapas > 0)
	  {
		Vector3 position = GameObj.transform.localPosition;
		position.y -= speed;
		GameObj.transform.localPosition = position;
		Zapas -= speed;
	 }
     else
	 {
		Onepusk = 0;
		OneCall2 = 0;
	 }
  }
 }
}
}

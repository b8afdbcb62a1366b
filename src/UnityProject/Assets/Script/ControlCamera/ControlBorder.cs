/*
 * Rotates Construction about z while a press that began on this object's collider is dragged:
 * OnMouseDown arms it and stores the pointer, OnMouseUp disarms it, and each physics step in
 * between turns by the pointer's travel and stores the new pointer.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ControlBorder : MonoBehaviour
{

public GameObject Construction;
	
private float Speed;
private bool TapAllowed = true;
private float CenterX;
private float CenterY;
float posX;
float posY;
float posXsave;
float posYsave;
int MaxPusk;

private float ScreenWidth;
private float ScreenHeight;
private float ScreenDiagonal;

private float DeltaX;
private float DeltaY;
private float Distance;

void Start ()
   {
	CenterX = Screen.width;
	CenterX /= 2;
	
	CenterY = Screen.height;
	CenterY /= 2;
	
	ScreenWidth = Screen.width;
	ScreenHeight = Screen.height;
	ScreenDiagonal = ScreenWidth * ScreenWidth + ScreenHeight * ScreenHeight;
	ScreenDiagonal = Mathf.Sqrt(ScreenDiagonal);

   }

void OnMouseDown ()
   {
	if(TapAllowed == true)
	  {
	   posXsave = Input.mousePosition.x;
	   posYsave = Input.mousePosition.y;
	   MaxPusk = 1;
	  }
   }
void OnMouseUp ()
   {
	if(TapAllowed == true)
	  {
	   posXsave = Input.mousePosition.x;
	   posYsave = Input.mousePosition.y;
	   MaxPusk = 0;
	  }
   }
void FixedUpdate ()
  {
 if(MaxPusk == 1)
  {
	posX = Input.mousePosition.x;
	posY = Input.mousePosition.y;

	DeltaX = posXsave - posX;
	if(DeltaX < 0) DeltaX = - DeltaX;
	DeltaY = posYsave - posY;
	if(DeltaY < 0) DeltaY = - DeltaY;
	
	Distance = DeltaX * DeltaX + DeltaY * DeltaY;
	Distance = Mathf.Sqrt(Distance);
	
	// Travel as a percentage of the screen diagonal, divided by 1.3: on 1920×1080 the diagonal is
	// about 2203, so 22 px of travel gives about 1 ÷ 1.3 ≈ 0.77 degrees.
	Speed = Distance * 100 / ScreenDiagonal;
	
	Speed /= 1.3f;
	
	// The four side tests are independent, so an oblique drag can add two turns or cancel them. A
	// drag counterclockwise around the screen centre turns positively, and a pointer exactly on a
	// centre line skips that test.
	if(posY > CenterY)
	   {
		if(posX < posXsave) Construction.transform.Rotate(0,0,Speed);
		if(posX > posXsave) Construction.transform.Rotate(0,0,-Speed);
	   }
	if(posY < CenterY) 
	   {
		if(posX > posXsave) Construction.transform.Rotate(0,0,Speed);
		if(posX < posXsave) Construction.transform.Rotate(0,0,-Speed);
	   }
	if(posX > CenterX)
	   {
		if(posY > posYsave) Construction.transform.Rotate(0,0,Speed);
		if(posY < posYsave) Construction.transform.Rotate(0,0,-Speed);
       }
	if(posX < CenterX)
	   {
		if(posY < posYsave) Construction.transform.Rotate(0,0,Speed);
		if(posY > posYsave) Construction.transform.Rotate(0,0,-Speed);
	   }  
	     posXsave = Input.mousePosition.x;
	     posYsave = Input.mousePosition.y;
  }  
 }
}

using UnityEngine;

[ExecuteInEditMode]
public class ControlBorder : MonoBehaviour
{

public GameObject Construction;
	
private float Speed;
private bool bool1 = true;
private float SenterX;
private float SenterY;
float posX;
float posY;
float posXsave;
float posYsave;
int MaxPusk;

private float Xone;
private float Yone;
private float Per;

private float Xonex;
private float Yonex;
private float onex;

void Start ()
   {
	SenterX = Screen.width;
	SenterX /= 2;
	
	SenterY = Screen.height;
	SenterY /= 2;
	
	Xone = Screen.width;
	Yone = Screen.height;
	Per = Xone * Xone + Yone * Yone;
	Per = Mathf.Sqrt(Per);

   }

void OnMouseDown ()
   {
	if(bool1 == true)
	  {
	   posXsave = Input.mousePosition.x;
	   posYsave = Input.mousePosition.y;
	   MaxPusk = 1;
	  }
   }
void OnMouseUp ()
   {
	if(bool1 == true)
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

	Xonex = posXsave - posX;
	if(Xonex < 0) Xonex = - Xonex;
	Yonex = posYsave - posY;
	if(Yonex < 0) Yonex = - Yonex;
	
	onex = Xonex * Xonex + Yonex * Yonex;
	onex = Mathf.Sqrt(onex);
	
	Speed = onex * 100 / Per;
	
	Speed /= 1.3f;
	
	if(posY > SenterY)
	   {
		if(posX < posXsave) Construction.transform.Rotate(0,0,Speed);
		if(posX > posXsave) Construction.transform.Rotate(0,0,-Speed);
	   }
	if(posY < SenterY) 
	   {
		if(posX > posXsave) Construction.transform.Rotate(0,0,Speed);
		if(posX < posXsave) Construction.transform.Rotate(0,0,-Speed);
	   }
	if(posX > SenterX)
	   {
		if(posY > posYsave) Construction.transform.Rotate(0,0,Speed);
		if(posY < posYsave) Construction.transform.Rotate(0,0,-Speed);
       }
	if(posX < SenterX)
	   {
		if(posY < posYsave) Construction.transform.Rotate(0,0,Speed);
		if(posY > posYsave) Construction.transform.Rotate(0,0,-Speed);
	   }  
	     posXsave = Input.mousePosition.x;
	     posYsave = Input.mousePosition.y;
  }  
 }
}

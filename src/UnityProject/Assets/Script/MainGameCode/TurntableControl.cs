/*
 * Each FixedUpdate with Rotator set turns the object speed degrees about z.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TurntableControl : MonoBehaviour
{

public bool Rotator;
public bool Bask_Forvard;
public bool GoPlayerT;
public float speed;

void FixedUpdate()
{
 if(Rotator == true) transform.Rotate(0,0,speed);
}
}

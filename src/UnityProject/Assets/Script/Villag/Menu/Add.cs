/*
 * Activates DelayedObject 37 seconds of scaled time after this component starts.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode]
public class Add : MonoBehaviour
{

public GameObject DelayedObject;

IEnumerator Start () 
{
		yield return new WaitForSeconds(37);
		DelayedObject.SetActive(true);
}

}

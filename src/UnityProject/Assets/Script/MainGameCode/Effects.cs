/*
 * Each physics step, EffectsPack takes layer 0 if preference SaveEffects equals 1, otherwise layer
 * 8.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Effects : MonoBehaviour
{
	
public GameObject EffectsPack;
private float SaveEffects;

void FixedUpdate()
{
 SaveEffects = PlayerPrefs.GetFloat("SaveEffects");
 if(SaveEffects == 1) EffectsPack.layer = 0;
 else EffectsPack.layer = 8;
}			
}

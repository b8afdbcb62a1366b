/*
 * Plays a short vertical wobble on this object when its collider is clicked and InMenu_Tap is set.
 * DragNaw applies 28 relative y nudges, 0.03 s apart, in groups of four (up, down, down, up).
 * Their size rises from 0.01 to 0.04 and falls back to 0.01, so each group nets zero and the
 * object ends where it began, apart from float rounding. Each click starts its own coroutine, so
 * overlapping clicks add their nudges together.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode]
public class DragTap : MonoBehaviour
{

/// <summary>
/// Starts true and is not changed here, so only InMenu_Tap gates the click.
/// </summary>
private bool TapAllowed = true;

/// <summary>
/// Must be set, in the Inspector or by other code, for clicks to start the wobble.
/// </summary>
public bool InMenu_Tap;

/// <summary>
/// The non-short-circuit &amp; gives the same result as &amp;&amp; for these two bools; a running
/// wobble is not stopped first.
/// </summary>
void OnMouseDown ()
    {
	if(TapAllowed == true & InMenu_Tap == true)StartCoroutine (DragNaw());
	}

/// <summary>
/// Lasts 27 waits × 0.03 s = 0.81 s of scaled time, the same as the first wait in each branch of
/// Bar's OnMouseDown; with Time.timeScale at 0 it stalls mid-wobble.
/// </summary>
public IEnumerator DragNaw()
   {
	
		
		// Each step rereads the current position, so the offsets are relative and add on top of
		// any movement by other code or by another running wobble.
		float StepY1 = gameObject.transform.position.y + 0.01f;
		Vector3 StepPosition1 = gameObject.transform.position;
		StepPosition1.y = StepY1;
		gameObject.transform.position = StepPosition1;		
		
		// Each wait resumes on the first frame after 0.03 s has passed, so the real spacing is at
		// least one frame and can exceed 0.03 s at low frame rates.
		yield return new WaitForSeconds (0.03f);
		
		// Down 0.01 brings the object back to its start; the next step goes 0.01 below it.
		float StepY2 = gameObject.transform.position.y - 0.01f;
		Vector3 StepPosition2 = gameObject.transform.position;
		StepPosition2.y = StepY2;
		gameObject.transform.position = StepPosition2;
		
		yield return new WaitForSeconds (0.03f);
		
		float StepY3 = gameObject.transform.position.y - 0.01f;
		Vector3 StepPosition3 = gameObject.transform.position;
		StepPosition3.y = StepY3;
		gameObject.transform.position = StepPosition3;
		
		yield return new WaitForSeconds (0.03f);
		
		// Up 0.01 closes the first group: +0.01, −0.01, −0.01, +0.01 sums to zero, and every later
		// group repeats this pattern with a new size.
		float StepY4 = gameObject.transform.position.y + 0.01f;
		Vector3 StepPosition4 = gameObject.transform.position;
		StepPosition4.y = StepY4;
		gameObject.transform.position = StepPosition4;
		
		yield return new WaitForSeconds (0.03f);

		// Second group at 0.02: the object swings between 0.02 above and 0.02 below its start.
		float StepY5 = gameObject.transform.position.y + 0.02f;
		Vector3 StepPosition5 = gameObject.transform.position;
		StepPosition5.y = StepY5;
		gameObject.transform.position = StepPosition5;
		
		yield return new WaitForSeconds (0.03f);
		
		float StepY6 = gameObject.transform.position.y - 0.02f;
		Vector3 StepPosition6 = gameObject.transform.position;
		StepPosition6.y = StepY6;
		gameObject.transform.position = StepPosition6;
		
		yield return new WaitForSeconds (0.03f);
		
		float StepY7 = gameObject.transform.position.y - 0.02f;
		Vector3 StepPosition7 = gameObject.transform.position;
		StepPosition7.y = StepY7;
		gameObject.transform.position = StepPosition7;
		
		yield return new WaitForSeconds (0.03f);
		
		float StepY8 = gameObject.transform.position.y + 0.02f;
		Vector3 StepPosition8 = gameObject.transform.position;
		StepPosition8.y = StepY8;
		gameObject.transform.position = StepPosition8;
		
		yield return new WaitForSeconds (0.03f);

		// Third group, 0.03 each way; the swing keeps growing.
		float StepY9 = gameObject.transform.position.y + 0.03f;
		Vector3 StepPosition9 = gameObject.transform.position;
		StepPosition9.y = StepY9;
		gameObject.transform.position = StepPosition9;
		
		yield return new WaitForSeconds (0.03f);
		
		float StepY10 = gameObject.transform.position.y - 0.03f;
		Vector3 StepPosition10 = gameObject.transform.position;
		StepPosition10.y = StepY10;
		gameObject.transform.position = StepPosition10;
		
		yield return new WaitForSeconds (0.03f);
		
		float StepY11 = gameObject.transform.position.y - 0.03f;
		Vector3 StepPosition11 = gameObject.transform.position;
		StepPosition11.y = StepY11;
		gameObject.transform.position = StepPosition11;
		
		yield return new WaitForSeconds (0.03f);
		
		float StepY12 = gameObject.transform.position.y + 0.03f;
		Vector3 StepPosition12 = gameObject.transform.position;
		StepPosition12.y = StepY12;
		gameObject.transform.position = StepPosition12;

        yield return new WaitForSeconds (0.03f);

		// Fourth group, 0.04 each way, is the widest swing of the whole wobble.
		float StepY13 = gameObject.transform.position.y + 0.04f;
		Vector3 StepPosition13 = gameObject.transform.position;
		StepPosition13.y = StepY13;
		gameObject.transform.position = StepPosition13;
		
		yield return new WaitForSeconds (0.03f);
		
		float StepY14 = gameObject.transform.position.y - 0.04f;
		Vector3 StepPosition14 = gameObject.transform.position;
		StepPosition14.y = StepY14;
		gameObject.transform.position = StepPosition14;
		
		yield return new WaitForSeconds (0.03f);
		
		float StepY15 = gameObject.transform.position.y - 0.04f;
		Vector3 StepPosition15 = gameObject.transform.position;
		StepPosition15.y = StepY15;
		gameObject.transform.position = StepPosition15;
		
		yield return new WaitForSeconds (0.03f);
		
		float StepY16 = gameObject.transform.position.y + 0.04f;
		Vector3 StepPosition16 = gameObject.transform.position;
		StepPosition16.y = StepY16;
		gameObject.transform.position = StepPosition16;
		
		yield return new WaitForSeconds (0.03f);

        // From here the sizes fall again, 0.03, 0.02 then 0.01, mirroring the first three groups.
        float StepY17 = gameObject.transform.position.y + 0.03f;
		Vector3 StepPosition17 = gameObject.transform.position;
		StepPosition17.y = StepY17;
		gameObject.transform.position = StepPosition17;
		
		yield return new WaitForSeconds (0.03f);
		
		float StepY18 = gameObject.transform.position.y - 0.03f;
		Vector3 StepPosition18 = gameObject.transform.position;
		StepPosition18.y = StepY18;
		gameObject.transform.position = StepPosition18;

        yield return new WaitForSeconds(0.03f);

		float StepY19 = gameObject.transform.position.y - 0.03f;
		Vector3 StepPosition19 = gameObject.transform.position;
		StepPosition19.y = StepY19;
		gameObject.transform.position = StepPosition19;
		
		yield return new WaitForSeconds (0.03f);
		
		float StepY20 = gameObject.transform.position.y + 0.03f;
		Vector3 StepPosition20 = gameObject.transform.position;
		StepPosition20.y = StepY20;
		gameObject.transform.position = StepPosition20;
		
		yield return new WaitForSeconds (0.03f);

		float StepY21 = gameObject.transform.position.y + 0.02f;
		Vector3 StepPosition21 = gameObject.transform.position;
		StepPosition21.y = StepY21;
		gameObject.transform.position = StepPosition21;
		
		yield return new WaitForSeconds (0.03f);
		
		float StepY22 = gameObject.transform.position.y - 0.02f;
		Vector3 StepPosition22 = gameObject.transform.position;
		StepPosition22.y = StepY22;
		gameObject.transform.position = StepPosition22;

        yield return new WaitForSeconds(0.03f);

    float StepY23 = gameObject.transform.position.y - 0.02f;
		Vector3 StepPosition23 = gameObject.transform.position;
		StepPosition23.y = StepY23;
		gameObject.transform.position = StepPosition23;
		
		yield return new WaitForSeconds (0.03f);
		
		float StepY24 = gameObject.transform.position.y + 0.02f;
		Vector3 StepPosition24 = gameObject.transform.position;
		StepPosition24.y = StepY24;
		gameObject.transform.position = StepPosition24;

        yield return new WaitForSeconds(0.03f);

		// Last group, 0.01 each way, settles the object.
		float StepY25 = gameObject.transform.position.y + 0.01f;
		Vector3 StepPosition25 = gameObject.transform.position;
		StepPosition25.y = StepY25;
		gameObject.transform.position = StepPosition25;
		
		yield return new WaitForSeconds (0.03f);
		
		float StepY26 = gameObject.transform.position.y - 0.01f;
		Vector3 StepPosition26 = gameObject.transform.position;
		StepPosition26.y = StepY26;
		gameObject.transform.position = StepPosition26;
		
		yield return new WaitForSeconds (0.03f);

        float StepY27 = gameObject.transform.position.y - 0.01f;
		Vector3 StepPosition27 = gameObject.transform.position;
		StepPosition27.y = StepY27;
		gameObject.transform.position = StepPosition27;
		
		yield return new WaitForSeconds (0.03f);
		
		float StepY28 = gameObject.transform.position.y + 0.01f;
		Vector3 StepPosition28 = gameObject.transform.position;
		StepPosition28.y = StepY28;
		// The final step returns the object to its start, up to the rounding left by 28 float
		// additions; nothing snaps it to a stored position.
		gameObject.transform.position = StepPosition28;

	}
}

/*
 * Quits the application from a menu button, playing a short exit animation first. A click starts
 * ThinkOnAsses, which after 0.81 s sets puskMini so that FixedUpdate starts moving Play and
 * GlobalNext off screen, and quits 0.3 s later. FixedUpdate also holds a staged sequence keyed on
 * pusk: raise Effects, Sounds and Exits, then move Play and GlobalNext away, then lower Assess.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode()]
public class MenuExit : MonoBehaviour {

	private bool TapAllowed = true;
	public GameObject Effects;
	public GameObject Sounds;
	public GameObject Exits;
	public GameObject Play;
	public GameObject Assess;
	public GameObject GlobalNext;
	private int assesWhat = 0;
	private int pusk;
	private int puskMini;

	public virtual void OnMouseDown () {
		if (TapAllowed) StartCoroutine( ThinkOnAsses() );
	}

	public virtual IEnumerator ThinkOnAsses () {
			yield return new WaitForSeconds(0.81f);
			puskMini = 1;
			// At Unity's default fixed timestep of 0.02 s, this wait allows about 15 physics
			// steps, so Play drops roughly 3 units before the quit.
			yield return new WaitForSeconds(0.3f);
			Application.Quit();
	}

	public virtual void FixedUpdate () {
		if (puskMini == 1) {
			// Each step moves Play 0.2 down and 0.2 right and rotates it -10 degrees about z,
			// while GlobalNext mirrors it up and left. The limit is tested before the move, so
			// Play can end slightly below -7.5.
			if (!(this.Play.transform.position.y <= -7.5f)) {
				float playY = this.Play.transform.position.y - 0.2f;
				Vector3 playPosition = this.Play.transform.position;
				playPosition.y = playY;
				this.Play.transform.position = playPosition;
				float playX = this.Play.transform.position.x + 0.2f;
				playPosition = this.Play.transform.position;
				playPosition.x = playX;
				this.Play.transform.position = playPosition;
				this.Play.transform.Rotate(0, 0, -10);
				float nextY = this.GlobalNext.transform.position.y + 0.2f;
				Vector3 nextPosition = this.GlobalNext.transform.position;
				nextPosition.y = nextY;
				this.GlobalNext.transform.position = nextPosition;
				float nextX = this.GlobalNext.transform.position.x - 0.2f;
				nextPosition = this.GlobalNext.transform.position;
				nextPosition.x = nextX;
				this.GlobalNext.transform.position = nextPosition;
				this.GlobalNext.transform.Rotate(0, 0, -10);
			}
		}
		if (pusk == 1) {
			// The stages run strictly one after another, and each one moves only after the
			// previous object has passed its limit: Effects at y 3, then Play at -7.5, then Assess
			// stops at 3.9.
			if (!(this.Effects.transform.position.y >= 3)) {
				float effectsY = this.Effects.transform.position.y + 0.2f;
				Vector3 effectsPosition = this.Effects.transform.position;
				effectsPosition.y = effectsY;
				this.Effects.transform.position = effectsPosition;
				float soundsY = this.Sounds.transform.position.y + 0.2f;
				Vector3 soundsPosition = this.Sounds.transform.position;
				soundsPosition.y = soundsY;
				this.Sounds.transform.position = soundsPosition;
				float exitsY = this.Exits.transform.position.y + 0.2f;
				Vector3 exitsPosition = this.Exits.transform.position;
				exitsPosition.y = exitsY;
				this.Exits.transform.position = exitsPosition;
			} else {
				if (!(this.Play.transform.position.y <= -7.5f)) {
					float playY = this.Play.transform.position.y - 0.2f;
					Vector3 playPosition = this.Play.transform.position;
					playPosition.y = playY;
					this.Play.transform.position = playPosition;
					float playX = this.Play.transform.position.x + 0.2f;
					playPosition = this.Play.transform.position;
					playPosition.x = playX;
					this.Play.transform.position = playPosition;
					this.Play.transform.Rotate(0, 0, -10);
					float nextY = this.GlobalNext.transform.position.y + 0.2f;
					Vector3 nextPosition = this.GlobalNext.transform.position;
					nextPosition.y = nextY;
					this.GlobalNext.transform.position = nextPosition;
					float nextX = this.GlobalNext.transform.position.x - 0.2f;
					nextPosition = this.GlobalNext.transform.position;
					nextPosition.x = nextX;
					this.GlobalNext.transform.position = nextPosition;
					this.GlobalNext.transform.Rotate(0, 0, -10);
				} else {
					// Assess drops 0.2 per step; for example, from 4.4 it goes to 4.2, 4.0 and
					// 3.8, then stops.
					if (!(this.Assess.transform.position.y <= 3.9f)) {
						float assessY = this.Assess.transform.position.y - 0.2f;
						Vector3 assessPosition = this.Assess.transform.position;
						assessPosition.y = assessY;
						this.Assess.transform.position = assessPosition;
					}
				}
			}
		}
	}

}

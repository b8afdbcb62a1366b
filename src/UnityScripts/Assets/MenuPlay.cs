/*
 * Drives the menu transitions between the main menu and the level pack screen. Each button
 * instance has Go flags; a click waits 0.81 s for each flag that is set, then sets pusk to a
 * direction code and clears paused. The codes are 1 to the pack, -1 back to main, and 2 or -2 to
 * slide the pack sideways. FixedUpdate then moves objects a fixed amount per step, one stage at a
 * time. It sets paused to 1 when the last stage reaches its limit, which freezes the animation
 * until the next click.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode()]
public class MenuPlay : MonoBehaviour {

	public bool GoMenuPack;
	public bool GoMenuMain;
	public bool GoNextLevels;
	public bool GoBackLevels;

	public GameObject Logo;
	public GameObject Play;
	public GameObject Effects;
	public GameObject Sounds;
	public GameObject Exits;
	public GameObject LevelPack_1;
	public GameObject MainPack;
	public SpriteRenderer Next;
	public GameObject NextG;
	public GameObject GlobalNext;
	private int pusk = 0;
	/// <summary>
	/// Gates the next-levels move: GoNextLevels does nothing unless this is above 10, and this
	/// class never changes it.
	/// </summary>
	public int Dopusk = 0;
	private int paused;
	public bool menuads;

	/// <summary>
	/// Returning IEnumerator lets Unity run this mouse handler as a coroutine, so the waits delay
	/// the state change. If several flags are set, their delays add up and the last assignment to
	/// pusk wins.
	/// </summary>
	public virtual IEnumerator OnMouseDown () {
		if (GoMenuPack==true) {
			yield return new WaitForSeconds(0.81f);
			paused = 0;
			pusk = 1;
		}
		if (GoMenuMain==true) {
			yield return new WaitForSeconds(0.81f);
			paused = 0;
			pusk = -1;
		}
		if (GoNextLevels==true) {
			if (Dopusk > 10) {
				yield return new WaitForSeconds(0.81f);
				paused = 0;
				pusk = 2;
			}
		}
		if (GoBackLevels==true) {
			yield return new WaitForSeconds(0.81f);
			paused = 0;
			pusk = -2;
		}
	}

	public virtual void FixedUpdate () {
		if (pusk == 1) {
			if (paused == 0) {
				// The first stage lifts Effects, Sounds and Exits 0.6 per step until Effects
				// reaches y 3; from 2.0 that takes two steps, to 2.6 and then 3.2.
				if (!(this.Effects.transform.position.y >= 3)) {
					float effectsY = this.Effects.transform.position.y + 0.6f;
					Vector3 effectsPosition = this.Effects.transform.position;
					effectsPosition.y = effectsY;
					this.Effects.transform.position = effectsPosition;
					float soundsY = this.Sounds.transform.position.y + 0.6f;
					Vector3 soundsPosition = this.Sounds.transform.position;
					soundsPosition.y = soundsY;
					this.Sounds.transform.position = soundsPosition;
					float exitsY = this.Exits.transform.position.y + 0.6f;
					Vector3 exitsPosition = this.Exits.transform.position;
					exitsPosition.y = exitsY;
					this.Exits.transform.position = exitsPosition;
				} else {
					// The second stage spins Play away down and to the left until its y is at most
					// -7.6.
					if (!(this.Play.transform.position.y <= -7.6f)) {
						float playY = this.Play.transform.position.y - 0.2f;
						Vector3 playPosition = this.Play.transform.position;
						playPosition.y = playY;
						this.Play.transform.position = playPosition;
						float playX = this.Play.transform.position.x - 0.2f;
						playPosition = this.Play.transform.position;
						playPosition.x = playX;
						this.Play.transform.position = playPosition;
						this.Play.transform.Rotate(0, 0, 10);
						// Logo is positioned from Play's new position rather than its own, so it
						// trails Play by 0.2 on each axis; meanwhile GlobalNext drifts up and to
						// the right.
						float logoY = this.Play.transform.position.y - 0.2f;
						Vector3 logoPosition = this.Logo.transform.position;
						logoPosition.y = logoY;
						this.Logo.transform.position = logoPosition;
						float logoX = this.Play.transform.position.x - 0.2f;
						logoPosition = this.Logo.transform.position;
						logoPosition.x = logoX;
						this.Logo.transform.position = logoPosition;
						this.Logo.transform.Rotate(0, 0, 10);
						float nextY = this.GlobalNext.transform.position.y + 0.2f;
						Vector3 nextPosition = this.GlobalNext.transform.position;
						nextPosition.y = nextY;
						this.GlobalNext.transform.position = nextPosition;
						float nextX = this.GlobalNext.transform.position.x + 0.1f;
						nextPosition = this.GlobalNext.transform.position;
						nextPosition.x = nextX;
						this.GlobalNext.transform.position = nextPosition;
						this.GlobalNext.transform.Rotate(0, 0, 10);
					} else {
						// The final stage lowers LevelPack_1 to y 0.2, writing hideads as 1 and
						// saving PlayerPrefs on every step it moves, not just once.
						if (!(this.LevelPack_1.transform.position.y <= 0.2f)) {
							float packY = this.LevelPack_1.transform.position.y - 0.2f;
							Vector3 packPosition = this.LevelPack_1.transform.position;
							packPosition.y = packY;
							this.LevelPack_1.transform.position = packPosition;
							PlayerPrefs.SetInt("hideads", 1);
							PlayerPrefs.Save();
							Debug.Log("ads calling for level selection here");
						} else {
							// Setting paused stops every branch for this pusk value, so the
							// animation runs once per click.
							paused = 1;
						}
					}
				}
			}
		}
		if (pusk == -1) {
			if (paused == 0) {
				// The return path runs the stages in reverse. It raises LevelPack_1 to y 10 while
				// writing menu as 1 each step, brings Play back up to -0.2, then drops the three
				// option buttons back to y 2.17.
				if (!(this.LevelPack_1.transform.position.y >= 10)) {
					float packY = this.LevelPack_1.transform.position.y + 0.2f;
					Vector3 packPosition = this.LevelPack_1.transform.position;
					packPosition.y = packY;
					this.LevelPack_1.transform.position = packPosition;
					Debug.Log("level selection 2");
					PlayerPrefs.SetInt("menu", 1);
					PlayerPrefs.Save();
				} else {
					if (!(this.Play.transform.position.y >= -0.2f)) {
						float playY = this.Play.transform.position.y + 0.2f;
						Vector3 playPosition = this.Play.transform.position;
						playPosition.y = playY;
						this.Play.transform.position = playPosition;
						float playX = this.Play.transform.position.x + 0.2f;
						playPosition = this.Play.transform.position;
						playPosition.x = playX;
						this.Play.transform.position = playPosition;
						this.Play.transform.Rotate(0, 0, -10);
						// Here Logo is placed 0.01 above Play and 8 units to its left, again
						// derived from Play rather than from Logo itself.
						float logoY = this.Play.transform.position.y + 0.01f;
						Vector3 logoPosition = this.Logo.transform.position;
						logoPosition.y = logoY;
						this.Logo.transform.position = logoPosition;
						float logoX = this.Play.transform.position.x - 8;
						logoPosition = this.Logo.transform.position;
						logoPosition.x = logoX;
						this.Logo.transform.position = logoPosition;
						this.Logo.transform.Rotate(0, 0, -10);
						float nextY = this.GlobalNext.transform.position.y - 0.2f;
						Vector3 nextPosition = this.GlobalNext.transform.position;
						nextPosition.y = nextY;
						this.GlobalNext.transform.position = nextPosition;
						float nextX = this.GlobalNext.transform.position.x - 0.1f;
						nextPosition = this.GlobalNext.transform.position;
						nextPosition.x = nextX;
						this.GlobalNext.transform.position = nextPosition;
						this.GlobalNext.transform.Rotate(0, 0, -10);
					} else {
						if (!(this.Effects.transform.position.y <= 2.17f)) {
							float effectsY = this.Effects.transform.position.y - 0.6f;
							Vector3 effectsPosition = this.Effects.transform.position;
							effectsPosition.y = effectsY;
							this.Effects.transform.position = effectsPosition;
							float soundsY = this.Sounds.transform.position.y - 0.6f;
							Vector3 soundsPosition = this.Sounds.transform.position;
							soundsPosition.y = soundsY;
							this.Sounds.transform.position = soundsPosition;
							float exitsY = this.Exits.transform.position.y - 0.6f;
							Vector3 exitsPosition = this.Exits.transform.position;
							exitsPosition.y = exitsY;
							this.Exits.transform.position = exitsPosition;
						} else {
							paused = 1;
						}
					}
				}
			}
		}
		if (pusk == 2) {
			if (paused == 0) {
				// The sideways pages slide LevelPack_1 by 0.2 per step, left until x -15 or right
				// back to x 0, and leave the other objects where they are.
				if (!(this.LevelPack_1.transform.position.x <= -15)) {
					float packX = this.LevelPack_1.transform.position.x - 0.2f;
					Vector3 packPosition = this.LevelPack_1.transform.position;
					packPosition.x = packX;
					this.LevelPack_1.transform.position = packPosition;
					Debug.Log("level selection 3");
				} else {
					paused = 1;
				}
			}
		}
		if (pusk == -2) {
			if (paused == 0) {
				if (!(this.LevelPack_1.transform.position.x >= 0)) {
					float packX = this.LevelPack_1.transform.position.x + 0.2f;
					Vector3 packPosition = this.LevelPack_1.transform.position;
					packPosition.x = packX;
					this.LevelPack_1.transform.position = packPosition;
					Debug.Log("level selection 4");
				} else {
					paused = 1;
				}
			}
		}
	}
}

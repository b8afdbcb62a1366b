/*
 * On tap, cross-fades two sprites in three FixedUpdate phases tracked by pusk2. First RendFuture
 * fades in while RendNext fades out, then RendFuture fades out, and then RendNext fades back in.
 */
using UnityEngine;

[ExecuteInEditMode]
public class No : MonoBehaviour
{
	private bool TapAllowed = true;

	public SpriteRenderer RendFuture;

	public SpriteRenderer RendNext;

	private int pusk1;

	private int pusk2;

	public void OnMouseDown()
	{
		if (TapAllowed)
		{
			pusk1 = 1;
			pusk2 = 1;
		}
	}

	/// <summary>
	/// pusk2 can advance from 1 to 2 to 3 within one call once a threshold is met. Alpha moves 0.05
	/// per step in phase one, about 20 steps, and 0.01 in phases two and three, about 100 steps
	/// each.
	/// </summary>
	public void FixedUpdate()
	{
		if (pusk1 != 1)
		{
			return;
		}
		if (pusk2 == 1)
		{
			if (!(RendFuture.color.a >= 1.0f))
			{
				Color color = RendFuture.color;
				color.a += 0.05f;
				RendFuture.color = color;
				Color color2 = RendNext.color;
				color2.a -= 0.05f;
				RendNext.color = color2;
			}
			else
			{
				pusk2 = 2;
			}
		}
		if (pusk2 == 2)
		{
			if (!(RendFuture.color.a <= 0f))
			{
				Color color3 = RendFuture.color;
				color3.a -= 0.01f;
				RendFuture.color = color3;
			}
			else
			{
				pusk2 = 3;
			}
		}
		if (pusk2 != 3)
		{
			return;
		}
		if (!(RendNext.color.a >= 1.0f))
		{
			Color color4 = RendNext.color;
			color4.a += 0.01f;
			RendNext.color = color4;
			return;
		}
		pusk2 = 0;
		pusk1 = 0;
	}
}

using System;
using UnityScript.Lang;

/// <summary>
/// Sits on a scene's camera and draws fadeTexture over the view. While fadeDir is 1 the screen
/// darkens toward black, while it is -1 it clears, at fadeSpeed a second. The two are static so
/// that scripts on other objects set them, and so they outlive a level load: a FadeInOut that
/// starts opens black and fades in.
/// </summary>
[Serializable]
public class FadeInOut : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture fadeTexture;

	public static float fadeSpeed;

	public static int fadeDir;

	public float alpha;

	public FadeInOut()
	{
	}

	static FadeInOut()
	{
		fadeSpeed = 0.3f;
		fadeDir = -1;
	}

	public virtual void Start()
	{
		alpha = 1;
		fadeDir = -1;
	}

	public virtual void Update()
	{
		alpha = UnityEngine.Mathf.Clamp01(alpha + fadeDir * fadeSpeed * UnityEngine.Time.deltaTime);
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.color = new UnityEngine.Color(1, 1, 1, alpha);
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), fadeTexture);
	}

	public virtual void Main()
	{
	}
}

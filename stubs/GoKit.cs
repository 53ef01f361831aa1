// Stand-in for the GoKit tween library: two even Transform tweens, to absolute goals.
using UnityEngine;

public static class GoKit
{
	/// <summary>
	/// isRelative is ignored; in GoKit, true makes endValue an offset.
	/// </summary>
	public static void positionTo(this Transform self, float duration, Vector3 endValue, bool isRelative) => Tween(duration, self.position, endValue, v => self.position = v);

	public static void eulerAnglesTo(this Transform self, float duration, Vector3 endValue, bool isRelative) => Tween(duration, self.eulerAngles, endValue, v => self.eulerAngles = v);

	private static void Tween(float duration, Vector3 from, Vector3 to, Action<Vector3> set)
	{
		int frames = Engine.Frames(duration), done = 0;
		Engine.tasks.Add(() =>
		{
			set(Vector3.Lerp(from, to, (float)++done / frames));
			return done < frames;
		});
	}
}

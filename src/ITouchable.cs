using UnityEngine;

/// <summary>
/// What every button implements; touchController hands the pointer on through it.
/// </summary>
public interface ITouchable
{
	// When true, the object keeps touchController's focus from the press until its script releases it.
	bool MustFocus {get; set;}

	bool TouchBegan(Vector2 touchPosition);

	bool TouchMoved(Vector2 touchPosition, bool isInBounds);

	bool TouchEnded(Vector2 touchPosition);
}

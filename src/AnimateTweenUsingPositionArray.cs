using UnityEngine;

public class AnimateTweenUsingPositionArray : MonoBehaviour {
	public Vector3[] positions;

	// Tweens this object to positions[index], in local space when isLocal is set, after delay seconds.
	public void MoveToPostion(int index, bool isLocal, float delay = 0f)
	{
		iTween.MoveTo(this.gameObject, iTween.Hash("position", positions[index], "islocal", isLocal, "delay", delay));
	}
}

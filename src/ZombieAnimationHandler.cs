using UnityEngine;

public class ZombieAnimationHandler : MonoBehaviour {
	public enum AnimState { Walk, Attack, Hit }

	public Animation anim;
	public AnimState currAnim;

	// Plays the clip named after the state.
	public void playAnimation(AnimState state)
	{
		currAnim = state;
		anim.Play(state.ToString());
	}
}

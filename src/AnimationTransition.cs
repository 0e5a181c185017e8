/*
 * Maps a normalized time onto a frame of the shared wall animation sequence, picks the playback
 * direction toward that frame, and spreads the transition time evenly over the frames before
 * advancing one step.
 */
using UnityEngine;

public class AnimationTransition {
	
	public AnimationSequence g_commonWallAniSeq = new AnimationSequence();

	public enum TRANSITION_FLAGS 
	{
		NONE = 0,
		T_FORWARD,
		T_BACKWARD,
	};
	
	public double m_myCurrentTime;
	public AnimationTransition.TRANSITION_FLAGS m_myTransitionFlag;	
	
	
	public void TransitionForward(GameObject _obj, double _t, double _transitionTime)
	{
		// With 5 frames and _t 0.5, targetIndex is (int)(0.5 * 4) = 2; once the sequence sits on
		// that frame the method returns without updating.
		int targetIndex = (int)(_t * (g_commonWallAniSeq.GetNumAnimationFrames() - 1));
		if (targetIndex == g_commonWallAniSeq.GetCurrAnimationIndex())
		{
			return;
		}
		
		if (targetIndex >= g_commonWallAniSeq.GetCurrAnimationIndex())
		{
			g_commonWallAniSeq.SetAnimatingForward(true);
		}
		else 
		{
			g_commonWallAniSeq.SetAnimatingForward(false);
		}

		g_commonWallAniSeq.SetAnimationInterval(_transitionTime / g_commonWallAniSeq.GetNumAnimationFrames());
		g_commonWallAniSeq.Update(Time.deltaTime);
	}
}

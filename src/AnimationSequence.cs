using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A sequence of frames with a current index, stepped one frame each time a whole interval has
/// passed, forward or backward, and kept within the frames.
/// </summary>
public class AnimationSequence {

	List<Object> m_frames = new List<Object>();
	int m_currIndex;
	bool m_animatingForward = true;
	double m_interval;
	double m_elapsed;

	public void AddAnimationFrame(Object _frame)
	{
		m_frames.Add(_frame);
	}

	public int GetNumAnimationFrames()
	{
		return m_frames.Count;
	}

	public int GetCurrAnimationIndex()
	{
		return m_currIndex;
	}

	public void SetAnimatingForward(bool _forward)
	{
		m_animatingForward = _forward;
	}

	public void SetAnimationInterval(double _interval)
	{
		m_interval = _interval;
	}

	public void Update(float _dt)
	{
		m_elapsed += _dt;
		while (m_interval > 0 && m_elapsed >= m_interval)
		{
			m_elapsed -= m_interval;
			int next = m_currIndex + (m_animatingForward ? 1 : -1);
			if (next >= 0 && next < m_frames.Count)
			{
				m_currIndex = next;
			}
		}
	}
}

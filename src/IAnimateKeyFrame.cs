/*
 * Keyframe contract: Start, Stop, a bool-returning Update and an integer id.
 */
using UnityEngine;

public interface IAnimateKeyFrame {
	
		void Start();
		void Stop();
		bool Update();
		int GetId();
}

// Stand-in for the Spine animation runtime: no skeletons are drawn. Every animation lasts one
// second of frame time; a track's animation completes at its end, and again each loop.
using UnityEngine;

public class SkeletonAnimation : MonoBehaviour {
	// The animation the object starts with, set as the scene would.
	public string AnimationName;
	public bool loop;
	public Spine.AnimationState state = new Spine.AnimationState();
	public Spine.Skeleton skeleton = new Spine.Skeleton();

	void Start() {
		if (AnimationName != null)
			state.SetAnimation(0, AnimationName, loop);
	}

	void Update() {
		state.Update(Time.deltaTime);
	}
}

namespace Spine {
	public class AnimationState {
		public const float Duration = 1f;
		public delegate void CompleteDelegate(AnimationState state, int trackIndex, int loopCount);
		public event CompleteDelegate Complete;
		public bool loop { get; private set; }
		string current;
		float time;
		int loopCount;

		public void SetAnimation(int trackIndex, string animationName, bool loop) {
			current = animationName;
			this.loop = loop;
			time = 0f;
			loopCount = 0;
		}

		public void Update(float delta) {
			if (current == null || (!loop && loopCount > 0))
				return;
			time += delta;
			if (time >= Duration) {
				time -= Duration;
				loopCount++;
				if (Complete != null)
					Complete(this, 0, loopCount);
			}
		}

		// The current animation's name.
		public override string ToString() {
			return current ?? "<none>";
		}
	}

	public class Skeleton {
		public void SetToSetupPose() {
		}
	}
}

// Stand-in for Unity 4's legacy Animation (the engine is not available here): no curves are sampled; a playing clip
// only advances its time by deltaTime times its state's speed, sends each event's function to its object when it
// passes the event's time, and stops at its end (or at its start when it runs backwards).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationEvent
	{
		public string functionName;
		public float time;
	}

	public class AnimationClip : Object
	{
		internal List<AnimationEvent> m_listEvents = new List<AnimationEvent>();
		private float m_fLength;

		/// <summary>
		/// Unity's AnimationClip has no such constructor. There the name is set separately and the
		/// length comes from the curves.
		/// </summary>
		public AnimationClip(string name, float length)
		{
			this.name = name;
			m_fLength = length;
		}

		public float length
		{
			get { return m_fLength; }
		}

		public void AddEvent(AnimationEvent evt)
		{
			m_listEvents.Add(evt);
		}
	}

	public class AnimationState
	{
		internal bool m_bPlaying;

		public AnimationClip clip;
		public string name;
		public float speed = 1;
		public float time;
	}

	public class Animation : Behaviour, IEnumerable
	{
		private List<AnimationState> m_listStates = new List<AnimationState>();
		private AnimationClip m_clip;
		private bool m_bOn;

		// Unity's "Play Automatically": the default clip plays each time the animation comes on. The editor checks it
		// by default; here it is off unless the level's builder sets it as the scene has it.
		public bool playAutomatically;

		// The default clip; setting it also adds it.
		public AnimationClip clip
		{
			get { return m_clip; }
			set
			{
				m_clip = value;
				if (value != null && this[value.name] == null)
				{
					AddClip(value, value.name);
				}
			}
		}

		public AnimationState this[string name]
		{
			get { return m_listStates.Find(s => s.name == name); }
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			AnimationState state = new AnimationState();
			state.clip = clip;
			state.name = newName;
			m_listStates.Add(state);
		}

		public bool isPlaying
		{
			get { return m_listStates.Exists(s => s.m_bPlaying); }
		}

		public void Play()
		{
			if (m_clip != null)
			{
				Play(m_clip.name);
			}
		}

		// Stops the others; a clip already playing goes on from where it is.
		public void Play(string animation)
		{
			AnimationState state = this[animation];
			if (state == null)
			{
				Debug.LogError("The animation state " + animation + " could not be played because it couldn't be found!");
				return;
			}
			foreach (AnimationState other in m_listStates)
			{
				if (other != state)
				{
					other.m_bPlaying = false;
					other.time = 0;
				}
			}
			state.m_bPlaying = true;
		}

		public void Stop()
		{
			foreach (AnimationState state in m_listStates)
			{
				state.m_bPlaying = false;
				state.time = 0;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return m_listStates.GetEnumerator();
		}

		// The object or the component came on or went off.
		internal void TurnOn(bool bOn)
		{
			if (bOn && !m_bOn && playAutomatically)
			{
				Play();
			}
			m_bOn = bOn;
		}

		internal void Advance(float deltaTime)
		{
			foreach (AnimationState state in m_listStates.ToArray())
			{
				if (!state.m_bPlaying || deltaTime * state.speed == 0)
				{
					continue;
				}
				float from = state.time;
				float to = from + deltaTime * state.speed;
				state.time = to;
				foreach (AnimationEvent evt in state.clip.m_listEvents.ToArray())
				{
					bool bPassed = to > from ? (evt.time > from || evt.time == 0 && from == 0) && evt.time <= to
						: evt.time < from && evt.time >= to;
					if (bPassed && state.m_bPlaying && gameObject.activeInHierarchy)
					{
						gameObject.SendMessage(evt.functionName);
					}
				}
				// Every clip stops at its end here. Unity follows the clip's wrap mode instead, so
				// a looping clip would start over.
				if (state.m_bPlaying && (state.time >= state.clip.length && state.speed > 0 || state.time <= 0 && state.speed < 0))
				{
					state.m_bPlaying = false;
					state.time = 0;
				}
			}
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			base.CopyFrom(source, map);
			Animation template = (Animation)source;
			foreach (AnimationState state in template.m_listStates)
			{
				AddClip(state.clip, state.name);
				this[state.name].speed = state.speed;
			}
			m_clip = template.m_clip;
			playAutomatically = template.playAutomatically;
		}
	}
}

// Stand-in for Unity 4's audio components (the engine is not available here): no sound is made; a source keeps its
// clip, volume and loop, and says it is playing once played, for tests to read back.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		private float m_fLength;

		public AudioClip(string name, float length)
		{
			this.name = name;
			m_fLength = length;
		}

		public float length
		{
			get { return m_fLength; }
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			base.CopyFrom(source, map);
			AudioSource template = (AudioSource)source;
			volume = template.volume;
			clip = template.clip;
			loop = template.loop;
		}
	}

	public class AudioListener : Behaviour
	{
	}
}

// Stand-in for Unity 4's MonoBehaviour (the engine is not available here): the base of the game's scripts, their
// place in the frame loop (Awake, OnEnable, Start, Update, OnDisable) and coroutines that wait a frame per yield.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool m_bAwoken;
		internal bool m_bLive;
		internal bool m_bStarted;
		internal List<IEnumerator> m_listCoroutines = new List<IEnumerator>();

		// Runs to its first yield at once, then a step each frame after Update.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				m_listCoroutines.Add(routine);
			}
		}

		// The public fields of the template's script, arrays and lists copied, references remapped.
		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			base.CopyFrom(source, map);
			foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (field.DeclaringType.Assembly != typeof(MonoBehaviour).Assembly && !field.IsInitOnly)
				{
					field.SetValue(this, Remap(field.GetValue(source), map));
				}
			}
		}

		private static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object && map.ContainsKey((Object)value))
			{
				return map[(Object)value];
			}
			if (value is Array)
			{
				Array array = (Array)((Array)value).Clone();
				for (int i = 0; i < array.Length; i++)
				{
					array.SetValue(Remap(array.GetValue(i), map), i);
				}
				return array;
			}
			if (value is IList && value.GetType().IsGenericType)
			{
				IList list = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in (IList)value)
				{
					list.Add(Remap(item, map));
				}
				return list;
			}
			return value;
		}
	}
}

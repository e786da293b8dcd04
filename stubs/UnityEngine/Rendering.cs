// Stand-in for Unity 4's Renderer, Material, Texture and Camera (the engine is not available here). Nothing is drawn:
// a material only keeps the texture, offset and shader values the scripts set, for tests to read back.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Material : Object
	{
		private Dictionary<string, float> m_dicFloats = new Dictionary<string, float>();
		private Dictionary<string, Color> m_dicColors = new Dictionary<string, Color>();

		public Texture mainTexture;
		public Vector2 mainTextureOffset;

		public Material()
		{
		}

		public Material(Material source)
		{
			name = source.name;
			mainTexture = source.mainTexture;
			mainTextureOffset = source.mainTextureOffset;
			m_dicFloats = new Dictionary<string, float>(source.m_dicFloats);
			m_dicColors = new Dictionary<string, Color>(source.m_dicColors);
		}

		public void SetFloat(string propertyName, float value)
		{
			m_dicFloats[propertyName] = value;
		}

		public float GetFloat(string propertyName)
		{
			float value;
			m_dicFloats.TryGetValue(propertyName, out value);
			return value;
		}

		public void SetColor(string propertyName, Color color)
		{
			m_dicColors[propertyName] = color;
		}

		public Color GetColor(string propertyName)
		{
			Color color;
			m_dicColors.TryGetValue(propertyName, out color);
			return color;
		}
	}

	public class Renderer : Component
	{
		private Material m_material;
		private bool m_bOwnMaterial;

		public bool enabled = true;

		// As in Unity, the first read gives this renderer its own copy of a shared material.
		public Material material
		{
			get
			{
				if (!m_bOwnMaterial && m_material != null)
				{
					m_material = new Material(m_material);
					m_bOwnMaterial = true;
				}
				return m_material;
			}
			set
			{
				m_material = value;
				m_bOwnMaterial = true;
			}
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			Renderer template = (Renderer)source;
			m_material = template.m_material;
			enabled = template.enabled;
		}
	}

	public class Camera : Behaviour
	{
		// The first enabled camera tagged "MainCamera" in the level.
		public static Camera main
		{
			get
			{
				foreach (GameObject obj in Scene.g_listObjects.ToArray())
				{
					Camera camera = obj.GetComponent<Camera>();
					if (camera != null && camera.enabled && obj.tag == "MainCamera" && obj.activeInHierarchy)
					{
						return camera;
					}
				}
				return null;
			}
		}

		public static Camera mainCamera
		{
			get { return main; }
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray();
		}
	}
}

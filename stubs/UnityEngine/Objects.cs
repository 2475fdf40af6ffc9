// Stand-in for Unity's UnityEngine object model (not Unity's code): Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour, written from how the game calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// FindObjectsOfType&lt;GameObject&gt;() gives an empty array in this stub, since only
	/// components are searched. Unity returns the active game objects.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public class Object
	{
		internal bool destroyed;
		string objectName = "";
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object u ? this == u : o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Clone(original, position, rotation); }

		public static void Destroy(Object obj) { if ((object)obj != null) Engine.pendingDestroys.Add(obj); }
		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.live.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
		}

		internal Object CopyAsset() { var c = (Object)MemberwiseClone(); c.name = name + "(Clone)"; return c; }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool live;
		bool active = true;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool live)
		{
			this.name = name;
			components.Add(new Transform { go = this });
			this.live = live;
			if (live) Engine.live.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value || destroyed) return;
			active = value;
			Engine.Refresh(this, false);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			if (typeof(Transform).IsAssignableFrom(type))
			{
				if (!type.IsInstanceOfType(transform)) transform.ReplaceBy((Transform)Activator.CreateInstance(type, true));
				return transform;
			}
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			Engine.Refresh(c, false);
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		// Active objects only, as Unity's default.
		public T[] GetComponentsInChildren<T>()
		{
			return activeInHierarchy ? Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray() : new T[0];
		}

		public static GameObject Find(string name)
		{
			if (!name.Contains("/")) return Engine.live.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
			bool rooted = name.StartsWith("/");
			var parts = name.TrimStart('/').Split(new[] { '/' }, 2);
			foreach (var g in Engine.live)
			{
				if (g.name != parts[0] || (rooted && g.transform.parent != null)) continue;
				var t = g.transform.Find(parts[1]);
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.live.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}

		internal IEnumerable<GameObject> Tree()
		{
			yield return this;
			foreach (var c in transform.children.ToArray())
				foreach (var g in c.gameObject.Tree()) yield return g;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }

		// A copy for Instantiate: built-in components copy their whole state.
		internal virtual Component CloneFor(GameObject owner)
		{
			var c = (Component)MemberwiseClone();
			c.go = owner;
			return c;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set { if (isEnabled == value) return; isEnabled = value; if (go != null) Engine.Refresh(this, false); }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, isOn;

		internal override Component CloneFor(GameObject owner)
		{
			if (GetType().Assembly != typeof(MonoBehaviour).Assembly)
			{
				var c = (MonoBehaviour)Activator.CreateInstance(GetType(), true);
				c.go = owner;
				c.enabled = enabled;
				return c;
			}
			var m = (MonoBehaviour)base.CloneFor(owner);
			m.awoken = m.started = m.isOn = false;
			return m;
		}

		// Public and [SerializeField] fields of game scripts, as Unity's serializer would copy them.
		internal void CopyFields(MonoBehaviour from, Dictionary<Object, Object> map)
		{
			for (var t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				if (t.Assembly == typeof(MonoBehaviour).Assembly) break;
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly) continue;
					var ft = f.FieldType;
					if (typeof(Delegate).IsAssignableFrom(ft)) continue;
					if (!ft.IsValueType && ft != typeof(string) && !typeof(Object).IsAssignableFrom(ft) && !ft.IsArray
						&& !(ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) && !ft.IsDefined(typeof(SerializableAttribute), false)) continue;
					f.SetValue(this, Remap(f.GetValue(from), map));
				}
			}
		}
		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return o != null && map.TryGetValue(o, out var m) ? m : v;
			if (v is Array a)
			{
				var copy = (Array)a.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			if (v is IList l && v.GetType().IsGenericType)
			{
				var copy = (IList)Activator.CreateInstance(v.GetType());
				foreach (var e in l) copy.Add(Remap(e, map));
				return copy;
			}
			return v;
		}
	}

	public class Transform : Component
	{
		internal Transform parentT;
		internal List<Transform> children = new List<Transform>();
		Vector3 localPos, localScl = Vector3.one;
		Quaternion localRot = Quaternion.identity;

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; } }

		public Vector3 position
		{
			get { return parentT == null ? localPos : parentT.TransformPoint(localPos); }
			set { localPos = parentT == null ? value : parentT.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parentT == null ? localRot : parentT.rotation * localRot; }
			set { localRot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}
		public Vector3 lossyScale { get { return parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl); } }

		internal Vector3 TransformPoint(Vector3 p)
		{
			var q = localRot * Vector3.Scale(localScl, p) + localPos;
			return parentT == null ? q : parentT.TransformPoint(q);
		}
		internal Vector3 InverseTransformPoint(Vector3 p)
		{
			if (parentT != null) p = parentT.InverseTransformPoint(p);
			p = Quaternion.Inverse(localRot) * (p - localPos);
			return new Vector3(Div(p.x, localScl.x), Div(p.y, localScl.y), Div(p.z, localScl.z));
		}
		static float Div(float a, float b) { return b == 0 ? 0 : a / b; }

		public void Translate(float x, float y, float z) { position += rotation * new Vector3(x, y, z); }

		public Transform parent { get { return parentT; } set { SetParent(value); } }
		// Keeps the world position, rotation and scale.
		public void SetParent(Transform p)
		{
			Vector3 pos = position, scl = lossyScale;
			Quaternion rot = rotation;
			if (parentT != null) parentT.children.Remove(this);
			parentT = p;
			if (p != null) p.children.Add(this);
			position = pos;
			rotation = rot;
			var ps = p == null ? Vector3.one : p.lossyScale;
			localScl = new Vector3(Div(scl.x, ps.x), Div(scl.y, ps.y), Div(scl.z, ps.z));
			if (p != null && !p.go.live && go.live) Engine.MakeAsset(go);
			Engine.Refresh(go, false);
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public Transform Find(string name)
		{
			var parts = name.Split(new[] { '/' }, 2);
			var c = children.FirstOrDefault(t => t.name == parts[0]);
			return c == null || parts.Length == 1 ? c : c.Find(parts[1]);
		}
		public Transform FindChild(string name) { return Find(name); }

		internal void ReplaceBy(Transform t)
		{
			t.go = go;
			t.parentT = parentT;
			t.children = children;
			t.localPos = localPos;
			t.localRot = localRot;
			t.localScl = localScl;
			if (parentT != null) parentT.children[parentT.children.IndexOf(this)] = t;
			foreach (var c in children) c.parentT = t;
			go.components[0] = t;
			destroyed = true;
		}

		internal override Component CloneFor(GameObject owner)
		{
			var t = (Transform)base.CloneFor(owner);
			t.parentT = null;
			t.children = new List<Transform>();
			return t;
		}
	}
}

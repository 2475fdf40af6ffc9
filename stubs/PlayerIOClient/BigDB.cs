// Stand-in for BigDB, the database of the PlayerIO game server client library (not the vendor's code).
// An in-memory database shared by every Client of the process. As on the real server, indexes are set
// up outside the game: the host or a test defines them with DefineIndex.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PlayerIOClient {
	public class BigDB {
		// Objects of each table, in creation order; the store hands out copies only.
		private static readonly Dictionary<string, List<DatabaseObject>> tables = new Dictionary<string, List<DatabaseObject>>();
		private static readonly Dictionary<string, (string Property, bool Descending)[]> indexes = new Dictionary<string, (string Property, bool Descending)[]>();
		private static int lastKey;

		/// <summary>
		/// Stand-in only: defines an index of a table as its properties in order, each ascending or
		/// descending.
		/// </summary>
		public static void DefineIndex(string table, string index, params (string Property, bool Descending)[] properties) {
			indexes[table + "/" + index] = properties;
		}

		/// <summary>
		/// Stand-in only: empties every table and forgets every index.
		/// </summary>
		public static void Reset() {
			tables.Clear();
			indexes.Clear();
			lastKey = 0;
		}

		/// <summary>
		/// Stores a copy of the object under the key, or under a new key when it is null. A taken key
		/// stores nothing.
		/// </summary>
		public void CreateObject(string table, string key, DatabaseObject obj, Callback<DatabaseObject> successCallback) {
			if (PlayerIO.Offline) {
				return;
			}
			List<DatabaseObject> rows;
			if (!tables.TryGetValue(table, out rows)) {
				rows = new List<DatabaseObject>();
				tables[table] = rows;
			}
			if (key == null) {
				do {
					key = (++lastKey).ToString();
				} while (rows.Any(r => r.Key == key));
			} else if (rows.Any(r => r.Key == key)) {
				return;
			}
			obj.Key = key;
			rows.Add(obj.Copy());
			successCallback?.Invoke(obj);
		}

		/// <summary>
		/// Answers the objects of the table in the order of the index: those whose first index
		/// properties equal indexPath and whose next one lies between start and stop (both included,
		/// either may be null), at most limit of them.
		/// </summary>
		public void LoadRange(string table, string index, object[] indexPath, object start, object stop, int limit,
			Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback) {
			if (PlayerIO.Offline) {
				errorCallback(new PlayerIOError("Could not load from " + table + ": offline"));
				return;
			}
			(string Property, bool Descending)[] props;
			if (!indexes.TryGetValue(table + "/" + index, out props)) {
				errorCallback(new PlayerIOError("Unknown index " + index + " on table " + table));
				return;
			}
			int p = indexPath == null ? 0 : indexPath.Length;
			if (p + (start != null || stop != null ? 1 : 0) > props.Length) {
				errorCallback(new PlayerIOError("Index " + index + " has fewer properties than the path and range given"));
				return;
			}
			List<DatabaseObject> rows;
			if (!tables.TryGetValue(table, out rows)) {
				rows = new List<DatabaseObject>();
			}
			DatabaseObject[] result = rows
				.Where(r => props.All(ip => r.Contains(ip.Property)))
				.Where(r => Enumerable.Range(0, p).All(i => Compare(r.Get(props[i].Property), indexPath[i]) == 0))
				.Where(r => p == props.Length || InRange(r.Get(props[p].Property), start, stop, props[p].Descending))
				.OrderBy(r => r, Comparer<DatabaseObject>.Create((a, b) => CompareIn(props, a, b)))
				.Take(limit)
				.Select(r => r.Copy())
				.ToArray();
			successCallback(result);
		}

		private static bool InRange(object value, object start, object stop, bool descending) {
			int direction = descending ? -1 : 1;
			return (start == null || direction * Compare(start, value) <= 0)
				&& (stop == null || direction * Compare(value, stop) <= 0);
		}

		private static int CompareIn((string Property, bool Descending)[] props, DatabaseObject a, DatabaseObject b) {
			foreach ((string Property, bool Descending) ip in props) {
				int c = Compare(a.Get(ip.Property), b.Get(ip.Property));
				if (c != 0) {
					return ip.Descending ? -c : c;
				}
			}
			return 0;
		}

		// Values of one type compare as that type (strings ordinally); values of different types by type name.
		private static int Compare(object a, object b) {
			if (a is string && b is string) {
				return string.CompareOrdinal((string)a, (string)b);
			}
			if (a.GetType() == b.GetType()) {
				return ((IComparable)a).CompareTo(b);
			}
			return string.CompareOrdinal(a.GetType().Name, b.GetType().Name);
		}
	}
}

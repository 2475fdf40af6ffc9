// Stand-in for the database object of the PlayerIO game server client library (not the vendor's code).
using System;
using System.Collections.Generic;

namespace PlayerIOClient {
	public class DatabaseObject {
		private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		public string Key { get; internal set; }

		public DatabaseObject Set(string property, int value) {
			properties[property] = value;
			return this;
		}

		public DatabaseObject Set(string property, string value) {
			properties[property] = value;
			return this;
		}

		public DatabaseObject Set(string property, DateTime value) {
			properties[property] = value;
			return this;
		}

		public string GetString(string property) {
			return (string)properties[property];
		}

		public int GetInt(string property) {
			return (int)properties[property];
		}

		public DateTime GetDateTime(string property) {
			return (DateTime)properties[property];
		}

		internal bool Contains(string property) {
			return properties.ContainsKey(property);
		}

		internal object Get(string property) {
			return properties[property];
		}

		internal DatabaseObject Copy() {
			DatabaseObject copy = new DatabaseObject();
			copy.Key = Key;
			foreach (KeyValuePair<string, object> p in properties) {
				copy.properties[p.Key] = p.Value;
			}
			return copy;
		}
	}
}

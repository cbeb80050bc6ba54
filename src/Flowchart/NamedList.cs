/*
 * Ordered list of name/value pairs read by index or by name, for typed subclasses. Name lookup is
 * a linear scan with ASCII.TrimEquals that takes the first match, so a duplicate added through Add
 * stays hidden from name access. Subclasses choose what an unknown name yields through NotFound
 * and what a stored null reads as through NullValue.
 */
using System;
using System.Collections;

namespace Flowchart {

	abstract public class NamedList {
		private class ListItem {
			public string Name;
			public object Value;
			public ListItem() {}
		}

		private ArrayList items = new ArrayList();

		abstract public object NotFound(string name);

		virtual public object NullValue {
			get {
				return null;
			}
		}

		public int Add(string name, object value) {
			ListItem item = new ListItem();
			item.Name = name;
			item.Value = value;
			return items.Add(item);
		}

		public object this[int index] {
			get {
				object value = (items[index] as ListItem).Value;
				if (value == null)
					return NullValue;
				else
					return value;
			}
			set {
				(items[index] as ListItem).Value = value;
			}
		}

		/// <summary>
		/// Setting an unknown name appends it; reading one defers to NotFound, which in StyleList
		/// also adds an entry.
		/// </summary>
		public object this[string name] {
			get {
				int index = FindIndex(name);
				if (index != -1)
					return this[index];
				else
					return NotFound(name);
			}
			set {
				int index = FindIndex(name);
				if (index != -1) {
					(items[index] as ListItem).Value = value;
				} else {
					Add(name, value);
				}
			}
		}

		public string NameAt(int Index) {
			return (items[Index] as ListItem).Name;
		}

		public void RemoveAt(int index) {
			items.RemoveAt(index);
		}

		public void RemoveRange(int index, int count) {
			items.RemoveRange(index, count);
		}

		public bool Contains(string name) {
			return FindIndex(name) != -1;
		}

		public int FindIndex(string name) {
			int result = -1;
			for (int i = 0 ; i < items.Count && result == -1 ; i++) {
				if (ASCII.TrimEquals((items[i] as ListItem).Name, name))
					result = i;
			}
			return result;
		}

		public virtual void Clear() {
			items.Clear();
		}

		public int Count {
			get {
				return items.Count;
			}
		}
	}
}

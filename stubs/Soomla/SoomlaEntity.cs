// Stand-in for the Soomla core library: the shared base of named store entries. Not the real library.
namespace Soomla {
	/// <summary>A named entry with a description; base of the store's items.</summary>
	public abstract class SoomlaEntity {
		public string Name { get; private set; }
		public string Description { get; private set; }

		protected SoomlaEntity(string name, string description) {
			Name = name;
			Description = description;
		}
	}
}

// Stand-in for the anti-cheat plug-in's ObscuredInt: holds a plain int, with no encryption.
namespace CodeStage.AntiCheat.ObscuredTypes {
	public struct ObscuredInt {
		int value;

		public static implicit operator ObscuredInt(int value) {
			return new ObscuredInt { value = value };
		}

		public static implicit operator int(ObscuredInt obscured) {
			return obscured.value;
		}

		public override string ToString() {
			return value.ToString();
		}
	}
}

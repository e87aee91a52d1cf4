// Stand-in for PlayMaker's global variables (HutongGames.PlayMaker), not PlayMaker: a global int kept under its name.
using System.Collections.Generic;

namespace HutongGames.PlayMaker {

	public class FsmInt {
		public int Value;
	}

	public class FsmVariables {
		public static FsmVariables GlobalVariables = new FsmVariables();
		Dictionary<string, FsmInt> ints = new Dictionary<string, FsmInt>();

		public FsmInt GetFsmInt (string name) {
			if (!ints.ContainsKey(name)) ints[name] = new FsmInt();
			return ints[name];
		}
	}
}

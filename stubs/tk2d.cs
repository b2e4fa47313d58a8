// Stand-in for the 2D Toolkit (tk2d) sprite and text components, a renderer that is not rebuilt: the
// values are kept so a run can read them, and Build and Commit count their calls instead of drawing.
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour {
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;
	public int buildCount;

	public void Build() {
		buildCount++;
	}
}

public class tk2dSprite : tk2dBaseSprite {
	public string spriteName;

	public void SetSprite(string name) {
		spriteName = name;
	}
}

public class tk2dClippedSprite : tk2dBaseSprite {
	public Rect ClipRect = new Rect(0, 0, 1, 1);
}

public class tk2dTextMesh : MonoBehaviour {
	public string text = string.Empty;
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;
	public int commitCount;

	public void Commit() {
		commitCount++;
	}
}

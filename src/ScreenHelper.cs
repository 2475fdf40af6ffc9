using UnityEngine;

public class ScreenHelper {
	/// <summary>
	/// Lays tiles from handler over the screen, starting at the screen's world-space origin and
	/// moving the object found by GameStrings.BackgroundParentName there.
	/// </summary>
	public static void SetupPlatform(GameObject parent, ObjectPool handler) {
		// Screen point (0, 0) is the bottom-left corner in Unity screen coordinates.
		Vector3 backgroundUL = Camera.main.ScreenToWorldPoint(new Vector3(0, 0));
		Vector3 backgroundDR = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height));
		GameObject.Find(GameStrings.BackgroundParentName).transform.position = backgroundUL;

		GameObject gr;
		// This first tile only supplies the size. The loop then places another at the same x and y
		// with z 10.
		gr = handler.Spawn(backgroundUL, Quaternion.identity);

		float height = gr.GetComponent<Renderer>().bounds.size.y;
		float width = gr.GetComponent<Renderer>().bounds.size.x;

		// The bounds scale the corner's coordinate, not the span. With backgroundDR.y at 5 and a
		// tile height of 2, rows sit at 0, 2 … 10. A zero tile size never ends the loop.
		for(float i = 0.0f; i < backgroundDR.y * 2.4; i += height) {
			for(float j = 0.0f; j < backgroundDR.x * 2.5; j += width) {
				handler.Spawn(new Vector3(backgroundUL.x + j, backgroundUL.y + i, 10), Quaternion.identity);
			}
		}
	}

	/// <summary>
	/// Wraps a position that passes one side of the camera box to the opposite side. With LeftEdge at -5
	/// and RightEdge at 5, x of -5.3 becomes 5.2, and the tolerance keeps it from wrapping back on the
	/// next check.
	/// </summary>
	public static Vector3 WrapAndReport(Vector3 newPos, ViewBounds cameraScript, out bool movedOutsideCam) {
		movedOutsideCam = false;

		float newX = newPos.x;
		float newY = newPos.y;
		const float FLOAT_TOLERANCE = 0.2f;

		if(newPos.x < cameraScript.LeftEdge - FLOAT_TOLERANCE) {
			newX = cameraScript.RightEdge + FLOAT_TOLERANCE;
			movedOutsideCam = true;
		} else if(newPos.x > cameraScript.RightEdge + FLOAT_TOLERANCE) {
			newX = cameraScript.LeftEdge - FLOAT_TOLERANCE;
			movedOutsideCam = true;
		}

		if(newPos.y < cameraScript.BottomEdge - FLOAT_TOLERANCE) {
			newY = cameraScript.TopEdge + FLOAT_TOLERANCE;
			movedOutsideCam = true;
		} else if(newPos.y > cameraScript.TopEdge + FLOAT_TOLERANCE) {
			newY = cameraScript.BottomEdge - FLOAT_TOLERANCE;
			movedOutsideCam = true;
		}

		if(newX != newPos.x || newY != newPos.y) {
			// The rebuilt vector sets z to 0, so only wrapped positions lose their z.
			newPos = new Vector3(newX, newY);
		}

		return newPos;
	}

	public static Vector3 WrapPosition(Vector3 newPos, ViewBounds cameraScript) {
		bool show = false;
		return WrapAndReport(newPos, cameraScript, out show);
	}

	/// <summary>
	/// True only when pos lies strictly inside the square of half-width area around pos2. Edge
	/// points, and any area of zero or less, give false.
	/// </summary>
	public static bool IsWithinSquare(Vector2 pos, Vector2 pos2, float area) {
		return pos.x < pos2.x + area && pos.x > pos2.x - area && pos.y < pos2.y + area && pos.y > pos2.y - area;
	}
}

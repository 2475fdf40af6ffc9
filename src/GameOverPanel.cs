using UnityEngine;

/// <summary>
/// End-of-game score panel. It starts hidden and parked above the screen, then slides down once ShowResults
/// and StartSlideIn have been called.
/// </summary>
public class GameOverPanel : EventsController
{
	private TextMesh bestScoreText;
	private TextMesh scoreText;
	private TextMesh waveText;
	private TextMesh killsText;
	private TextMesh accuracyText;
	private bool isSliding;

	/// <summary>
	/// SlideIn is hooked to EventsControllerListener's update event, so the slide advances only while EventsControllerListener raises that
	/// event and isSliding is set.
	/// </summary>
	protected override void InitEvents()
	{
		EventsControllerListener component = this.GetComponent<EventsControllerListener>();
		if(component == null)
			component = this.gameObject.AddComponent<EventsControllerListener>();
		
		component.OnUpdateExecuted += this.SlideIn;
	}
	
	protected override void OnStart()
	{
		Transform transform = this.transform.FindChild(GameStrings.GameOverPanelTextsName);
		scoreText = transform.transform.FindChild(GameStrings.ScoreTextName).gameObject.GetComponent<TextMesh>(); 
		bestScoreText = transform.transform.FindChild(GameStrings.BestScoreTextName).gameObject.GetComponent<TextMesh>();
		waveText = transform.transform.FindChild(GameStrings.WaveTextName).gameObject.GetComponent<TextMesh>();
		killsText = transform.transform.FindChild(GameStrings.KillsTextName).gameObject.GetComponent<TextMesh>();
		accuracyText = transform.transform.FindChild(GameStrings.AccuracyTextName).gameObject.GetComponent<TextMesh>();

		GameObject go = Instantiate(PrefabResources.GameOverPanelRightPrefab, new Vector3(0, 0), PrefabResources.GameOverPanelLeftPrefab.transform.rotation) as GameObject;
		go.transform.parent = this.transform;
		go.transform.position = new Vector3(3.05f, -1.4f + this.transform.position.y, -6);
		
		GameObject go2 = Instantiate(PrefabResources.PlayAgainButtonPrefab, new Vector3(0, 0), Quaternion.identity) as GameObject;
		go2.transform.parent = this.transform;
		go2.transform.localPosition = new Vector3(-0.4723825f, -0.86f, -1);
		
		GameObject go3 = Instantiate(PrefabResources.GameOverScoresButtonPrefab, new Vector3(0, 0), Quaternion.identity) as GameObject;
		go3.transform.parent = this.transform;
		go3.transform.localPosition = new Vector3(0.47f, -0.86f, -1);
		
		GameObject go4 = Instantiate(PrefabResources.GameOverPanelLeftPrefab, new Vector3(0, 0), PrefabResources.GameOverPanelLeftPrefab.transform.rotation) as GameObject;
		go4.transform.parent = this.transform;
		go4.transform.position = new Vector3(-3.567f, -1.4f + this.transform.position.y, -6);

		// The panel is parked at y = 10 and deactivated until ShowResults shows it. The children above were
		// placed against the starting y and move with the panel because they are parented to it.
		this.transform.position = new Vector3(this.transform.position.x, 10, this.transform.position.z);
		this.gameObject.SetActive(false);
	}

	void SlideIn()
	{
		if(isSliding)
		{
			// The panel moves 0.25 per update, so from y = 10 it stops after 35 steps, at 10 - 35
			// * 0.25 = 1.25.
			if(this.transform.position.y > 1.4f)
				this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y - 0.25f, this.transform.position.z);			
			else
			{
				isSliding = false;
				SoundManager.Instance.PlayGameOver();
			}
		}
	}
	
	public void ShowResults(int bestScore, int score, int wave, int kills, float accuracy)
	{
		this.gameObject.SetActive(true);

		scoreText.text = score.ToString();
		waveText.text = string.Format(GameStrings.WaveFormat, wave);
		killsText.text = string.Format(GameStrings.KillsFormat, kills);
		accuracyText.text = string.Format(GameStrings.AccuracyFormat, accuracy) + "%";

		// The new-best text shows only when the score strictly beats the best. A tie shows the old
		// best.
		if(bestScore < score)
			bestScoreText.text = GameStrings.NewBestScoreText;
		else
			bestScoreText.text = string.Format(GameStrings.BestScoreFormat, bestScore);
	}
	
	/// <summary>
	/// Call ShowResults first, because it activates the object; StartSlideIn only starts the slide and shows the
	/// renderer.
	/// </summary>
	public void StartSlideIn()
	{
		isSliding = true;
		this.GetComponent<Renderer>().enabled = true;
	}
}

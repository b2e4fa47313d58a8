using UnityEngine;

public class CSVReader {
	/// <summary>
	/// The price text of a hero skin, from the rows "key,price" of Resources/HeroPrice.csv.
	/// </summary>
	public static string getPriceHero(string key) {
		TextAsset data = Resources.Load("HeroPrice") as TextAsset;
		foreach (string line in data.text.Split('\n')) {
			string[] cells = line.Trim().Split(',');
			if (cells[0] == key) {
				return cells[1];
			}
		}
		return null;
	}
}

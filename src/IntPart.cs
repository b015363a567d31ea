/*
 * Keeps the shared count of found parts and shows it as "N of 13" in whichever language flag is
 * set. Pickups raise the static counter and then call PartPlus. When the count reaches 13, a
 * coroutine shows the ending texts, turns on each object in GO, and clears the message after ten
 * seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class IntPart : MonoBehaviour {
	/// <summary>
	/// Static so pickups can raise it without a reference to this component; Start resets it to
	/// zero, which clears any count left from an earlier load of the scene.
	/// </summary>
	public static int partCol;
	public Text textPart;
	public Text textVse;

	public GameObject[] GO;

	public Text textEnd;
	public Text textMainMenu;

	void Start () {
		partCol = 0;
		// Fills the label at once, so it starts as 0 of 13.
		PartPlus ();
	}

	public void PartPlus () {
		// Only the first true flag in the order rus, eng, tur, por, isp is used; if none is set,
		// the label keeps its old text.
		if (Lang.rus) {
			textPart.text = "Найдено частей: " + partCol + " из " + 13;
		}
		else if (Lang.eng) {
			textPart.text = "Found parts: " + partCol + " of " + 13;
		}
		else if (Lang.tur) {
			textPart.text = "Bulunan parçalar: " + partCol + " itibaren " + 13;
		}
		else if (Lang.por) {
			textPart.text = "Peças encontradas: " + partCol + " de " + 13;
		}
		else if (Lang.isp) {
			textPart.text = "Piezas encontradas: " + partCol + " desde " + 13;
		}
		// Equality rather than at-least, so the ending starts on the call that brings the count to
		// exactly 13.
		if (partCol == 13) {
			StartCoroutine (Vse());
		}
	}

	IEnumerator Vse () {
		if (Lang.rus) {
			textVse.text = "Я нашёл все части, нужно отнести их на кухню ";
			textMainMenu.text = "Главное меню";
			textEnd.text = "Конец первого эпизода. Только ваши положительные оценки помогут скорейшему выходу следующего эпизода. :)";
		}
		else if (Lang.eng) {
			textVse.text = "I found all the pieces you need to take them to the kitchen ";
			textMainMenu.text = "Main Menu";
			textEnd.text = "The end of the first episode. Only your positive assessment helps the speedy exit of the next episode. :)";
		}
		else if (Lang.tur) {
			textVse.text = "Ben tüm parçaları mutfağa onları almak gerekir bulundu ";
			textMainMenu.text = "Ana menü";
			textEnd.text = "İlk atak sonu. Sadece olumlu değerlendirme sonraki bölümde hızla çıkışa yardımcı olur. :)";
		}
		else if (Lang.por) {
			textVse.text = "Eu encontrei todas as peças que você precisa levá-los para a cozinha ";
			textMainMenu.text = "O menu principal";
			textEnd.text = "O final do primeiro episódio. Apenas a sua avaliação positiva ajuda a saída rápida do próximo episódio. :)";
		}
		else if (Lang.isp) {
			textVse.text = "Me encontré todas las piezas que necesito para llevarlos a la cocina ";
			textMainMenu.text = "El menú principal";
			textEnd.text = "El final de la primera episodio. Sólo su evaluación positiva ayuda a la salida rápida del próximo episodio. :)";
		}
		foreach (GameObject go in GO) {
			go.SetActive (true);
		}
		// The ending and menu texts stay on screen; only the message in textVse is cleared.
		yield return new WaitForSeconds (10);
		textVse.text = null;
	}
}

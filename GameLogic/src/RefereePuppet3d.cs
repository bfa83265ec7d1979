/*
 * Referee figure whose shirt and decor sprites are tinted through SetData. The static
 * GetRefereeColors reads both teams' primary kit colours from a palette loaded at call time. It
 * returns black, yellow or blue for the referee, picked so the referee stays apart from black or
 * yellow kits. ApproxEquals does the loose colour matching the rules rely on, so palette shades
 * close to black or yellow count as those colours.
 */
using System.Collections;
using UnityEngine;
using selrizo;
using Selravex.Data;

public class RefereePuppet3d : MonoBehaviour
{
    private static readonly Color _blue = new Color32(107, 179, 229, 255);
    private static readonly Color _yellow = new Color(0.996f, 0.8901f, 0.016f);

    [SerializeField]
    private Transform _startCardTr = null;
    [SerializeField]
    private Transform _redCard = null;
    [SerializeField]
    private Transform _yellowCard = null;
    [SerializeField]
    private static ColorStyle _shirtStyle = null;
    public Transform Leg = null;
    public Transform Model3d = null;
    [SerializeField]
    private SpriteRenderer _shirtSpr = null;
    [SerializeField]
    private SpriteRenderer _decorSpr = null;

    /// <summary>
    /// Tints both sprites directly, with no checks; the caller supplies the pair, such as the
    /// outputs of GetRefereeColors.
    /// </summary>
    public void SetData(Color main, Color decor) {
        _shirtSpr.color = main;
        _decorSpr.color = decor;
    }

    private IEnumerator MoveCard(Transform source, Transform target, float moveTime, float delay = 0) {
        yield return new WaitForSeconds(delay);
        source.position = _startCardTr.position;
        source.gameObject.SetActive(true);
        float startTime = Time.time;
        while (Time.time < startTime + moveTime) {
            source.position = Vector3.Lerp(_startCardTr.position, target.position, (Time.time - startTime) / moveTime);
            yield return null;
        }
        source.gameObject.SetActive(false);
    }

    /// <summary>
    /// The rules run in order and the first match wins. Black against yellow, either way round,
    /// gives blue. Otherwise any black kit gives yellow, and any yellow kit gives black. If neither
    /// kit is black or yellow, the result is a black shirt with yellow decor. Example: player black
    /// and opponent black fails the first rule and matches the third, so the result is yellow.
    /// </summary>
    public static void GetRefereeColors(Tshirt playerKit, Tshirt opponentKit, out Color mainColor, out Color decorColor) {
        // A static field is not serialized, so the kits' palette is loaded as the 3D puppets load it.
        _shirtStyle = Game.AssetsManager.GetResource<ColorStyle>(ResourceNames.TshirtColorStyle, string.Empty);
        Color pm = _shirtStyle.GetColorByIndex(playerKit.PrimaryColor);
        Color om = _shirtStyle.GetColorByIndex(opponentKit.PrimaryColor);
        if (ApproxEquals(pm, Color.black) && ApproxEquals(om, _yellow)) {
            mainColor = decorColor = _blue;
        }
        else if (ApproxEquals(pm, _yellow) && ApproxEquals(om, Color.black)) {
            mainColor = decorColor = _blue;
        }
        else if (ApproxEquals(pm, Color.black) && !ApproxEquals(om, _yellow)) {
            mainColor = decorColor = _yellow;
        }
        else if (!ApproxEquals(pm, _yellow) && ApproxEquals(om, Color.black)) {
            mainColor = decorColor = _yellow;
        }
        else if (!ApproxEquals(pm, Color.black) && ApproxEquals(om, _yellow)) {
            mainColor = decorColor = Color.black;
        }
        else if (ApproxEquals(pm, _yellow) && !ApproxEquals(om, Color.black)) {
            mainColor = decorColor = Color.black;
        }
        else {
            mainColor = Color.black;
            decorColor = _yellow;
        }
    }

    /// <summary>
    /// Only r, g and b are compared, and alpha is ignored. Each channel must differ by less than
    /// 70/255, about 0.27. Example: (0.2, 0.2, 0.2) matches black, but (0.3, 0, 0) does not.
    /// </summary>
    private static bool ApproxEquals(Color a, Color b) {
        const float EPS = 70 / 255f;
        Color diff = a - b;
        return Mathf.Abs(diff.r) < EPS && Mathf.Abs(diff.g) < EPS && Mathf.Abs(diff.b) < EPS;
    }
}

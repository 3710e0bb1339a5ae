/*
 * Each calc component acts as one calculator key, reacting to clicks by the key code in
 * strPutkeyCode. The operand and operator strings are static, so all instances share one entry
 * state. Digits build str1 and are checked against testGame2.number, operators move the entry into
 * str2, and "=" combines the two.
 */
using UnityEngine;
using System.Collections;

public class calc : MonoBehaviour {

	public string strPutkeyCode;//key按下後會紀錄號碼
	public UILabel strResult;//顯示結果

	public static string str1;//第一個號碼
	public static string str2;//第二個號碼
	public static string strOpt;//加減乘除記錄

	private string number;
	private int sum;//計算結果

	private void OnClick()
	{  
		//=  
		if (strPutkeyCode == "=" && (strOpt == null || !string.IsNullOrEmpty(str1) && !string.IsNullOrEmpty(str2) && !(strOpt == "/" && int.Parse(str1) == 0)))
		{
			if (strOpt == "/")//除法
			{
				// str2 holds the first operand and str1 the second, so 12 "/" 5 gives 12 / 5 = 2
				// by integer division.
				sum = int.Parse(str2) / int.Parse(str1);
			}
			else if (strOpt == "*")//乘法
			{
				sum = int.Parse(str1) * int.Parse(str2);
			}
			else if (strOpt == "+")//加法
			{
				sum = int.Parse(str1) + int.Parse(str2);
			}
			else if (strOpt == "-")//減法
			{
				sum = int.Parse(str2) - int.Parse(str1);
			}

			str1 = string.Empty;//清空第一號碼
			str2 = sum.ToString();//顯示第二號碼
			Debug.Log(sum);
			strResult.text = sum.ToString();//顯示結果
		}

		//CE清掉  
		if (strPutkeyCode == "CE")
		{
			Debug.Log("CE");
			strResult.text = string.Empty;
			sum = 0;  
			str1 = string.Empty;  
			str2 = string.Empty;  
		}

		//清除前位  
		if (strPutkeyCode == "B")
		{
			Debug.Log("B");
			if (!string.IsNullOrEmpty(str1))
			{
				str1 = str1.Substring(0, str1.Length - 1);//清除號碼
			}

			if (str1 == string.Empty)
			{
				strResult.text = "0";
				return;
			}

			strResult.text = str1;
		}

		//數學運算  
		if (strPutkeyCode == "/" || strPutkeyCode == "*" || strPutkeyCode == "-" || strPutkeyCode == "+")
		{
			strOpt = strPutkeyCode;  

			// Pressing an operator with an empty entry keeps the earlier str2, so operators can be
			// chained after "=".
			if (str1 != string.Empty)
			{
				str2 = str1;//兩筆數字進行數學運算  
			}

			strResult.text = str2;//用來運算的兩號碼

			Debug.Log("code---");
			str1 = string.Empty;//識別目前是否有按下
		}

		//數字  
		if(strPutkeyCode == "1" || strPutkeyCode == "2" || strPutkeyCode == "3" || strPutkeyCode == "4" || strPutkeyCode == "5" || strPutkeyCode == "6" || strPutkeyCode == "7" || strPutkeyCode == "8" || strPutkeyCode == "9" || strPutkeyCode == "0")
		{
			str1 += strPutkeyCode;//可以按兩個以上的數
			strResult.text = str1;//顯示號碼

			// The check runs only once the entry reaches the target's length. For target 42,
			// typing 4 then 2 sets ans, while 4 then 3 sets attempt.
			if(str1.Length == number.Length)
			{
				if(str1 == number)
				{
					StartCoroutine (Wait ());
					Debug.Log("well done");
					testGame2.ans = true;
				}
				else
				{
					StartCoroutine (Wait ());
					Debug.Log("Please try again");
					testGame2.attempt = true;
				}
			}
		}
	}

	/// <summary>
	/// Delays clearing so the full entry stays visible for 0.2 seconds.
	/// </summary>
	private IEnumerator Wait()
	{
		yield return new WaitForSeconds(0.2f);
		str1 = string.Empty;
		strResult.text = str1;
	}
	
	// Use this for initialization
	void Start () {
		number = testGame2.number.ToString ();
		str1 = string.Empty;//初始string
	}
	
	// Update is called once per frame
	void Update () {
		// The target is refreshed every frame so the length check follows changes to
		// testGame2.number.
		number = testGame2.number.ToString ();
	}
}

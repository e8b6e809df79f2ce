using System;

namespace ClassLibraryCommon
{
	/// <summary>
	/// 金额的大写与格式化（打印单据用）
	/// </summary>
	public class Money
	{
		private const string Digits = "零壹贰叁肆伍陆柒捌玖";
		private const string Units = "拾佰仟";

		/// <summary>
		/// 将金额转为单据上的中文大写金额，先四舍五入到分。
		/// 写法：到元或角为止的在后面写“整”，有分的不写“整”；整数部分中间连续的0只读一个“零”，
		/// 元位为0而角不为0时不读“零”，角为0而分不为0时读“零”；整数部分为0时不写“元”；
		/// 负数前面加“负”。例：1234.5 → 壹仟贰佰叁拾肆元伍角整，0.05 → 伍分，
		/// 10000 → 壹万元整，100010000 → 壹亿零壹万元整，0 → 零元整，-1.05 → 负壹元零伍分。
		/// </summary>
		/// <param name="MoneyString">金额字符串（如 "1234.5000"、"0"、"-12.30"）</param>
		/// <returns>大写金额；不是有效数值（ClassData.IsValidNumber）时返回空字符串</returns>
		public static string GetCnString(string MoneyString)
		{
			if(!ClassData.IsValidNumber(MoneyString))
				return "";

			// Rounds to cents first, away from zero, so 0.005 becomes 0.01 before the split.
			decimal Amount = Math.Round(ClassData.ToDecimal(MoneyString), 2, MidpointRounding.AwayFromZero);
			string ReturnValue = Amount < 0 ? "负" : "";
			Amount = Math.Abs(Amount);

			string Yuan = decimal.Truncate(Amount).ToString("0");
			// After rounding, the fraction times 100 is a whole number from 0 to 99.
			int Fen = (int)((Amount - decimal.Truncate(Amount)) * 100);
			int Jiao = Fen / 10;
			Fen = Fen % 10;

			// Only an amount that is zero after rounding reaches here.
			if(Yuan == "0" && Jiao == 0 && Fen == 0)
				return "零元整";

			if(Yuan != "0")
			{
				// 从高位到低位，位置 p 为该位右起的序号（个位为0）
				bool ZeroPending = false;
				for(int i = 0; i < Yuan.Length; i++)
				{
					int p = Yuan.Length - 1 - i;
					int d = Yuan[i] - '0';
					if(d == 0)
					{
						ZeroPending = true;
					}
					else
					{
						// A run of zeros is written as one 零, and only if a non-zero digit
						// follows. So 1001 gives 壹仟零壹 and 1000 gives 壹仟. A run that crosses a
						// section still gives 零: 100010000 gives 壹亿零壹万.
						if(ZeroPending)
							ReturnValue += "零";
						ZeroPending = false;
						ReturnValue += Digits[d];
						// p%4 of 1, 2 or 3 maps to 拾, 佰 or 仟. Positions 0, 4 and 8 take no unit
						// here.
						if(p % 4 > 0)
							ReturnValue += Units[p % 4 - 1];
					}
					// 万、亿：该四位一节不全为0时才写“万”；亿位以上有数字，总写“亿”
					if(p > 0 && p % 8 == 0)
						ReturnValue += "亿";
					else if(p % 8 == 4 && Yuan.Substring(Math.Max(0, i - 3), Math.Min(4, i + 1)).Trim('0') != "")
						ReturnValue += "万";
				}
				ReturnValue += "元";
			}

			if(Jiao > 0)
				ReturnValue += Digits[Jiao] + "角";
			if(Fen > 0)
			{
				// 零 is added only after a yuan part: 1.05 gives 壹元零伍分, while 0.05 gives 伍分.
				if(Jiao == 0 && Yuan != "0")
					ReturnValue += "零";
				ReturnValue += Digits[Fen] + "分";
			}
			else
			{
				// 整 appears exactly when there are no fen.
				ReturnValue += "整";
			}
			return ReturnValue;
		}

		/// <summary>
		/// 将金额格式化为两位小数的字符串（四舍五入到分），用于单据上的付款说明
		/// </summary>
		/// <param name="MoneyString">金额字符串</param>
		/// <returns>如 "1234.50"；无效或空的字符串按0处理（ClassData.ToDecimal），返回 "0.00"</returns>
		public static string getMoneyFormatString(string MoneyString)
		{
			return Math.Round(ClassData.ToDecimal(MoneyString), 2, MidpointRounding.AwayFromZero).ToString("0.00");
		}
	}
}

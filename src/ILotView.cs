/*
 * Contract for a display of one auction lot. Callers push each value to the implementation through
 * a separate setter: name, start and minimum prices, bidders, step settings, current price, step
 * number and the two leading bidders. Results and log text are shown through their own calls, and
 * control availability through EnableControls.
 */
using System.Runtime.CompilerServices;

namespace Auction
{
	public interface ILotView
	{
		void InitView();

		void SetLotName(string value);

		void SetStartPrice(decimal value);

		void SetMinPrice(decimal value);

		void AddBiddersListItem(string value);

		/// <summary>
		/// Step percents arrive as strings, while step amounts and prices arrive as decimals.
		/// </summary>
		void SetFirstStepPercent(string value);

		void SetLastStepPercent(string value);

		void SetChangeStep(decimal value);

		void SetCurrentStep(decimal value, decimal percent);

		void SetAditionalPrices(decimal[] prices);

		void SetCurrentPrice(decimal value);

		void SetStepN(string value);

		void SetFirstPlaceBidder(string name, string price);

		void SetSecondPlaceBidder(string name, string price);

		void ResetConrol();

		void ShowResult(string commonMsg, string result, string note);

		void HideResult();

		void AppendLog(string s);

		void EnableControls(bool ДляАукциона, bool ДляДействующегоПравообладателя);
	}
}

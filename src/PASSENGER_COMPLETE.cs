/*
 * Shows the result of a passenger ride each time this object is enabled. It turns
 * PASSENGER_SERVICE.PASSENGER_STATUS into a whole-number comfort percentage, shows that value and
 * the MONEY fare, and adds the fare to GAME.PLAYER_MONEY. It then picks a message by comfort band
 * in Russian or English. Finally it sets PASSENGER_STATUS to 0, which PASSENGER_FINISH.Update
 * takes as the signal to destroy its marker.
 */
using UnityEngine;
using UnityEngine.UI;

public class PASSENGER_COMPLETE : MonoBehaviour
{
    /// <summary>
    /// OnEnable pays this fare but never clears it, so each enable credits the same amount again.
    /// </summary>
    public static int MONEY;
    public Text TEXT_ITOG;
    public Text MONEY_;
    public Text COMFORT_;
    private int comfort;

    private void OnEnable()
    {
        // Status times 10000, rounded, keeps two decimals, and integer division by 100 then drops
        // them. For example, 0.8567 gives 8567, then 85, and a status of 1 gives exactly 100.
        this.comfort = (int)Mathf.Round(PASSENGER_SERVICE.PASSENGER_STATUS * 10000f) / 100;
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            this.MONEY_.text = PASSENGER_COMPLETE.MONEY + " Руб";
        }
        else
        {
            this.MONEY_.text = PASSENGER_COMPLETE.MONEY + " Rub";
        }
        // This recomputes the same value as comfort from the status before the reset below.
        this.COMFORT_.text = (int)Mathf.Round(PASSENGER_SERVICE.PASSENGER_STATUS * 10000f) / 100 + " %";
        GAME.PLAYER_MONEY += PASSENGER_COMPLETE.MONEY;
        // The reset must follow both reads above, or the screen would show 0 %. The 0 also makes
        // PASSENGER_FINISH destroy its marker.
        PASSENGER_SERVICE.PASSENGER_STATUS = 0f;
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            // The bands cover every integer: exactly 100, then above 89, 79 and so on down to 9,
            // then below 10. Each comfort value gets one message. A value over 100 falls into the
            // above-89 band, and a negative one into the last band.
            if (this.comfort == 100)
            {
                this.TEXT_ITOG.text = "Это было великолепно! Вы лучший водитель, что мне повстречался! Удачи! ";
            }
            else if (this.comfort > 89)
            {
                this.TEXT_ITOG.text = "Спасибо! Вы прекрасный водитель, мне очень понравилась поездка! Удачи!";
            }
            else if (this.comfort > 79)
            {
                this.TEXT_ITOG.text = "Хорошо, было комфортно, вот ваши  деньги как и обещал!";
            }
            else if (this.comfort > 69)
            {
                this.TEXT_ITOG.text = "Спасибо, что помогли добраться, было весело! Удачи вам! ";
            }
            else if (this.comfort > 59)
            {
                this.TEXT_ITOG.text = "Круто, почти без проблем доехали! Спасибо!";
            }
            else if (this.comfort > 49)
            {
                this.TEXT_ITOG.text = "Хорошо, были неприятные моменты, но в целом хорошее вождение!";
            }
            else if (this.comfort > 39)
            {
                this.TEXT_ITOG.text = "Неплохо, но я надеялся будет более спокойная дорога! Пока!";
            }
            else if (this.comfort > 29)
            {
                this.TEXT_ITOG.text = "Ужасное вождение, но договор есть договор! Вот ваши деньги!";
            }
            else if (this.comfort > 19)
            {
                this.TEXT_ITOG.text = "Вы первый раз за рулем? В следующий раз пойду пешком! ";
            }
            else if (this.comfort > 9)
            {
                this.TEXT_ITOG.text = "Ужасно! Моя голова просто раскалывается.... ";
            }
            else if (this.comfort < 10)
            {
                this.TEXT_ITOG.text = "У меня просто нет слов, бросайте водить, это не ваше!";
            }
        }
        else if (this.comfort == 100)
        {
            this.TEXT_ITOG.text = "That was awesome! You are the best driver that I met! Good luck!";
        }
        else if (this.comfort > 89)
        {
            this.TEXT_ITOG.text = "Thank you! You are a wonderful driver, I really liked the trip! Good luck!";
        }
        else if (this.comfort > 79)
        {
            this.TEXT_ITOG.text = "Well, it was comfortable, that's how you promised your money!";
        }
        else if (this.comfort > 69)
        {
            this.TEXT_ITOG.text = "Thank you for helping us, it was fun! Good luck to you! ";
        }
        else if (this.comfort > 59)
        {
            this.TEXT_ITOG.text = "Cool, almost no problem arrived! Thank you!";
        }
        else if (this.comfort > 49)
        {
            this.TEXT_ITOG.text = "Well, there were unpleasant moments, but overall good driving!";
        }
        else if (this.comfort > 39)
        {
            this.TEXT_ITOG.text = "Not bad, but I was hoping there would be a quieter road! Till!";
        }
        else if (this.comfort > 29)
        {
            this.TEXT_ITOG.text = "Awesome driving, but a contract is an agreement! Here's your money!";
        }
        else if (this.comfort > 19)
        {
            this.TEXT_ITOG.text = "Is this your first time driving? Next time I'll walk!";
        }
        else if (this.comfort > 9)
        {
            this.TEXT_ITOG.text = "It's terrible! My head just splits ....";
        }
        else if (this.comfort < 10)
        {
            this.TEXT_ITOG.text = "I just do not have words, give up driving, it's not yours!";
        }
    }
}

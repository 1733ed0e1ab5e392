/*
 * Keeps the player's interface language and returns the game's display strings in that language.
 * On a run where the stored run count is 0, Start picks a language from the device's system
 * language and saves it through SetCurrentLanguage. On later runs it restores the saved choice, an
 * int cast back to Languages. Changing language saves it to EncryptedPlayerPrefs and has
 * LocalNotificationController reschedule, and that controller reads its notification texts back
 * from here. Each text getter switches on currentLanguage and falls back to English, and some pack
 * several labels into one comma-separated string.
 */
using Assets.SimpleAndroidNotifications;
using UnityEngine;

/// <summary>
/// Reached through the static instance provided by SingletonBehaviour, which is how
/// LocalNotificationController gets its notification texts. The only state is currentLanguage, and
/// each getter reads it when called. A string fetched before a language change therefore stays in
/// the old language until the caller fetches it again.
/// </summary>
public class LanguageController : SingletonBehaviour <LanguageController> {

    /// <summary>
    /// Holds the active language. Before Start runs it has the C# default, English (value 0), so
    /// any getter called earlier answers in English. Start and SetCurrentLanguage are the only code
    /// here that writes it.
    /// </summary>
    Languages currentLanguage;

    /// <summary>
    /// Runs once when Unity starts this component. The run counter decides between detecting a
    /// language and restoring the saved one. This class only reads GameRunCount and never changes
    /// it, so which branch runs depends on whatever else updates that key.
    /// </summary>
    void Start () {

        // A missing key reads as 0, so a fresh install takes the detection path below.
        int runCount = EncryptedPlayerPrefs.GetInt("GameRunCount", 0);
        // The first-run path goes through SetCurrentLanguage, so the detected language is saved
        // and notifications are rescheduled. The restore path in the else branch does neither.
        if (runCount == 0) {
            // Maps Unity's SystemLanguage one to one onto the fifteen Languages members. For
            // example, a device set to Russian saves Languages.Russian, stored as 1, and a device
            // set to Thai saves 13.
            switch (Application.systemLanguage) {
                case SystemLanguage.English:
                    SetCurrentLanguage(Languages.English);
                    break;

                case SystemLanguage.Russian:
                    SetCurrentLanguage(Languages.Russian);
                    break;

                case SystemLanguage.Portuguese:
                    SetCurrentLanguage(Languages.Portuguese);
                    break;

                case SystemLanguage.Spanish:
                    SetCurrentLanguage(Languages.Spanish);
                    break;

                case SystemLanguage.Turkish:
                    SetCurrentLanguage(Languages.Turkish);
                    break;

                case SystemLanguage.French:
                    SetCurrentLanguage(Languages.French);
                    break;

                case SystemLanguage.German:
                    SetCurrentLanguage(Languages.German);
                    break;

                case SystemLanguage.Italian:
                    SetCurrentLanguage(Languages.Italian);
                    break;

                case SystemLanguage.Korean:
                    SetCurrentLanguage(Languages.Korean);
                    break;

                case SystemLanguage.Japanese:
                    SetCurrentLanguage(Languages.Japanese);
                    break;

                case SystemLanguage.ChineseSimplified:
                    SetCurrentLanguage(Languages.ChineseSimplified);
                    break;

                case SystemLanguage.ChineseTraditional:
                    SetCurrentLanguage(Languages.ChineseTraditional);
                    break;

                case SystemLanguage.Indonesian:
                    SetCurrentLanguage(Languages.Indonesian);
                    break;

                case SystemLanguage.Thai:
                    SetCurrentLanguage(Languages.Thai);
                    break;

                case SystemLanguage.Vietnamese:
                    SetCurrentLanguage(Languages.Vietnamese);
                    break;

                // Any other system language reported by Unity, including SystemLanguage.Unknown,
                // starts the player in English and saves 0.
                default:
                    SetCurrentLanguage(Languages.English);
                    break;

            }
        }
        else {
            // Casts the stored int straight back to the enum without calling SetCurrentLanguage,
            // so no notification reset happens on this path. A stored 3 becomes Spanish, and a
            // missing key gives 0, which is English. A number outside 0 to 14 is kept as it is in
            // the field. It matches no case in any getter, so each getter then returns its English
            // default.
            currentLanguage = (Languages)EncryptedPlayerPrefs.GetInt("CurrentLanguage", 0);
        }
    }

    /// <summary>
    /// Single public way to change language, also used by Start on the first run. It saves the
    /// value, updates the field and rebuilds the pending notifications. The new language then shows
    /// in fresh text lookups and in notifications already scheduled.
    /// </summary>
    public void SetCurrentLanguage(Languages lang) {
        // Saved as the enum's int value, so what a saved number means depends on the member order
        // in Languages.
        EncryptedPlayerPrefs.SetInt("CurrentLanguage", (int)lang);
        // Must be set before the reset below. ResetNotifications rebuilds notification titles and
        // messages through LanguageController's getters, and those would still return the previous
        // language if the field were updated afterwards.
        currentLanguage = lang;
        // Needs the LocalNotificationController singleton to exist at this point. That controller
        // cancels all pending notifications and schedules new ones with the texts now in effect.
        LocalNotificationController.instance.ResetNotifications();
    }


    /// <summary>
    /// Returns the current language's name written in that language, for showing the active choice.
    /// The string is only for display, and nothing in this class maps it back to a Languages value.
    /// </summary>
    public string GetLanguageText() {

        string textToReturn = "English";

        // Every branch here, default included, assigns the result, so the returned text depends
        // only on currentLanguage. The other getters below follow the same pattern with the same
        // English fallback.
        switch (currentLanguage) {
            case Languages.English:
                textToReturn = "English";
                break;

            case Languages.Russian:
                textToReturn = "Русский";
                break;

            case Languages.Portuguese:
                textToReturn = "Português";
                break;

            case Languages.Spanish:
                textToReturn = "Español";
                break;

            case Languages.Turkish:
                textToReturn = "Türkçe";
                break;

            case Languages.French:
                textToReturn = "Français";
                break;

            case Languages.German:
                textToReturn = "Deutsche";
                break;

            case Languages.Italian:
                textToReturn = "Italiano";
                break;

            case Languages.Korean:
                textToReturn = "한국어";
                break;

            case Languages.Japanese:
                textToReturn = "日本語";
                break;

            case Languages.ChineseSimplified:
                textToReturn = "簡體中文";
                break;

            case Languages.ChineseTraditional:
                textToReturn = "中國傳統的";
                break;

            case Languages.Indonesian:
                textToReturn = "Bahasa Indonesia";
                break;

            case Languages.Thai:
                textToReturn = "ไทย";
                break;

            case Languages.Vietnamese:
                textToReturn = "Tiếng Việt";
                break;

            // Each enum member has its own case above, so this is reached only by a value outside
            // the enum, such as a corrupt saved number.
            default:
                textToReturn = "English";
                break;
        }

        return textToReturn;
    }

    /// <summary>
    /// Returns a list of praise lines with ten entries in every branch. Each branch builds a new
    /// array, so a caller can shuffle or change the array it receives without affecting later
    /// calls.
    /// </summary>
    public string[] GetSuccesTextList() {

        // Starts as the same ten lines as the English case. Every case below, and the default,
        // replaces it with a new array before the return.
        string[] returnArray = {"Excellent!",
                                "Marvelous!",
                                "Perfect!",
                                "Extraordinary!",
                                "Wonderful!",
                                "Nice!",
                                "Gorgeous!",
                                "Magnificent!",
                                "Elegant!",
                                "Victorious!"};

        // Each list has ten entries, so a caller picking a random index from 0 to 9 gets a valid
        // line in every language. A translated list with a different length would break that.
        switch (currentLanguage) {
            case Languages.English:
                returnArray = new string[] {"Excellent!",
                                            "Marvelous!",
                                            "Perfect!",
                                            "Extraordinary!",
                                            "Wonderful!",
                                            "Nice!",
                                            "Gorgeous!",
                                            "Magnificent!",
                                            "Elegant!",
                                            "Victorious!"};
                break;

            case Languages.Russian:
                returnArray = new string[] {"Excellent!",
                                            "Marvelous!",
                                            "Perfect!",
                                            "Extraordinary!",
                                            "Wonderful!",
                                            "Nice!",
                                            "Gorgeous!",
                                            "Magnificent!",
                                            "Elegant!",
                                            "Victorious!"};
                break;

            case Languages.Portuguese:
                returnArray = new string[] {"Excellent!",
                                            "Marvelous!",
                                            "Perfect!",
                                            "Extraordinary!",
                                            "Wonderful!",
                                            "Nice!",
                                            "Gorgeous!",
                                            "Magnificent!",
                                            "Elegant!",
                                            "Victorious!"};
                break;

            case Languages.Spanish:
                returnArray = new string[] {"Excellent!",
                                            "Marvelous!",
                                            "Perfect!",
                                            "Extraordinary!",
                                            "Wonderful!",
                                            "Nice!",
                                            "Gorgeous!",
                                            "Magnificent!",
                                            "Elegant!",
                                            "Victorious!"};
                break;

            case Languages.Turkish:
                returnArray = new string[] {"Excellent!",
                                            "Marvelous!",
                                            "Perfect!",
                                            "Extraordinary!",
                                            "Wonderful!",
                                            "Nice!",
                                            "Gorgeous!",
                                            "Magnificent!",
                                            "Elegant!",
                                            "Victorious!"};
                break;

            case Languages.French:
                returnArray = new string[] {"Excellent!",
                                            "Marvelous!",
                                            "Perfect!",
                                            "Extraordinary!",
                                            "Wonderful!",
                                            "Nice!",
                                            "Gorgeous!",
                                            "Magnificent!",
                                            "Elegant!",
                                            "Victorious!"};
                break;

            case Languages.German:
                returnArray = new string[] {"Excellent!",
                                            "Marvelous!",
                                            "Perfect!",
                                            "Extraordinary!",
                                            "Wonderful!",
                                            "Nice!",
                                            "Gorgeous!",
                                            "Magnificent!",
                                            "Elegant!",
                                            "Victorious!"};
                break;

            case Languages.Italian:
                returnArray = new string[] {"Excellent!",
                                            "Marvelous!",
                                            "Perfect!",
                                            "Extraordinary!",
                                            "Wonderful!",
                                            "Nice!",
                                            "Gorgeous!",
                                            "Magnificent!",
                                            "Elegant!",
                                            "Victorious!"};
                break;

            case Languages.Korean:
                returnArray = new string[] {"Excellent!",
                                            "Marvelous!",
                                            "Perfect!",
                                            "Extraordinary!",
                                            "Wonderful!",
                                            "Nice!",
                                            "Gorgeous!",
                                            "Magnificent!",
                                            "Elegant!",
                                            "Victorious!"};
                break;

            case Languages.Japanese:
                returnArray = new string[] {"Excellent!",
                                            "Marvelous!",
                                            "Perfect!",
                                            "Extraordinary!",
                                            "Wonderful!",
                                            "Nice!",
                                            "Gorgeous!",
                                            "Magnificent!",
                                            "Elegant!",
                                            "Victorious!"};
                break;

            case Languages.ChineseSimplified:
                returnArray = new string[] {"Excellent!",
                                            "Marvelous!",
                                            "Perfect!",
                                            "Extraordinary!",
                                            "Wonderful!",
                                            "Nice!",
                                            "Gorgeous!",
                                            "Magnificent!",
                                            "Elegant!",
                                            "Victorious!"};
                break;

            case Languages.ChineseTraditional:
                returnArray = new string[] {"Excellent!",
                                            "Marvelous!",
                                            "Perfect!",
                                            "Extraordinary!",
                                            "Wonderful!",
                                            "Nice!",
                                            "Gorgeous!",
                                            "Magnificent!",
                                            "Elegant!",
                                            "Victorious!"};
                break;

            case Languages.Indonesian:
                returnArray = new string[] {"Excellent!",
                                            "Marvelous!",
                                            "Perfect!",
                                            "Extraordinary!",
                                            "Wonderful!",
                                            "Nice!",
                                            "Gorgeous!",
                                            "Magnificent!",
                                            "Elegant!",
                                            "Victorious!"};
                break;

            case Languages.Thai:
                returnArray = new string[] {"Excellent!",
                                            "Marvelous!",
                                            "Perfect!",
                                            "Extraordinary!",
                                            "Wonderful!",
                                            "Nice!",
                                            "Gorgeous!",
                                            "Magnificent!",
                                            "Elegant!",
                                            "Victorious!"};
                break;

            case Languages.Vietnamese:
                returnArray = new string[] {"Excellent!",
                                            "Marvelous!",
                                            "Perfect!",
                                            "Extraordinary!",
                                            "Wonderful!",
                                            "Nice!",
                                            "Gorgeous!",
                                            "Magnificent!",
                                            "Elegant!",
                                            "Victorious!"};
                break;

            // Values outside the enum still get a full ten-entry list, so callers never see an
            // empty or null array from this method.
            default:
                returnArray = new string[] {"Excellent!",
                                            "Marvelous!",
                                            "Perfect!",
                                            "Extraordinary!",
                                            "Wonderful!",
                                            "Nice!",
                                            "Gorgeous!",
                                            "Magnificent!",
                                            "Elegant!",
                                            "Victorious!"};
                break;
        }

        // The reference returned is to the array built in the chosen branch, not to any stored
        // copy.
        return returnArray;

    }

    /// <summary>
    /// Returns one fixed sentence, chosen only by currentLanguage. For example, a saved value of 3
    /// (Spanish) returns the Spanish line and 7 (Italian) returns the Italian one.
    /// </summary>
    public string GetFailText() {

        string textToReturn = "Let’s try for a better cut!";

        switch (currentLanguage) {
            case Languages.English:
                textToReturn = "Let’s try for a better cut!";
                    break;

            case Languages.Russian:
                textToReturn = "Давайте попробуем для лучшего сокращения!";
                    break;

            case Languages.Portuguese:
                textToReturn = "Vamos tentar um corte melhor!";
                    break;

            case Languages.Spanish:
                textToReturn = "¡Intentemos un mejor corte!";
                    break;

            case Languages.Turkish:
                textToReturn = "Daha iyi bir kesim yapmayı deneyin!";
                    break;

            case Languages.French:
                textToReturn = "Essayons de faire une meilleure coupe!";
                    break;

            case Languages.German:
                textToReturn = "Versuchen wir einen besseren Schnitt!";
                    break;

            case Languages.Italian:
                textToReturn = "Proviamo per un taglio migliore!";
                    break;

            case Languages.Korean:
                textToReturn = "더 나은 컷을 시도합시다!";
                    break;

            case Languages.Japanese:
                textToReturn = "もっと良いカットを試してみましょう。";
                    break;

            case Languages.ChineseSimplified:
                textToReturn = "让我们尝试更好的切割！";
                    break;

            case Languages.ChineseTraditional:
                textToReturn = "讓我們嘗試更好的切割！";
                    break;

            case Languages.Indonesian:
                textToReturn = "Mari kita coba untuk memotong lebih baik!";
                    break;

            case Languages.Thai:
                textToReturn = "มาลองตัดให้ดีกว่านี้!";
                    break;

            case Languages.Vietnamese:
                textToReturn = "Hãy để thử một cách tốt hơn";
                    break;

            // Also the result for out-of-range saved numbers, matching the English case word for
            // word.
            default:
                textToReturn = "Let’s try for a better cut!";
                    break;
        }

        return textToReturn;
    }

    /// <summary>
    /// Packs nine menu labels into one comma-separated string, and the translations follow the
    /// English order: Shapes, Alphabet, Animals, Sports, Foods, Countries, a coming-soon label, a
    /// rating prompt and a "later" label. A translated label that contains an ASCII comma would add
    /// an item and shift every later position for anything that splits on commas. Translations must
    /// therefore keep commas only as separators.
    /// </summary>
    public string GetMainmenuTexts() {

        string textToReturn = "Shapes,Alphabet,Animals,Sports,Foods,Countries,Coming soon...,Rate us,Later";

        // With Korean (8), for example, position 6 holds the coming-soon label and position 8
        // holds "later", the same slots as in English.
        switch (currentLanguage) {
            case Languages.English:
                textToReturn = "Shapes,Alphabet,Animals,Sports,Foods,Countries,Coming soon...,Rate us,Later";
                break;

            case Languages.Russian:
                textToReturn = "Фигуры,Алфавит,Животные,Спорт,Еда,Страны,Cкоро...,Оценить нас,Позже";
                break;

            case Languages.Portuguese:
                textToReturn = "Formas,Alfabeto,Animais,Esportes,Alimentos,Países,Em breve...,Classifique-nos,Mais tarde";
                break;

            case Languages.Spanish:
                textToReturn = "Formas,Alfabeto,Animales,Deportes,Alimentos,Países,Próximamente...,Califícanos,Más tarde";
                break;

            case Languages.Turkish:
                textToReturn = "Şekiller,Alfabe,Hayvanlar,Sporlar,Yiyecekler,Ülkeler,Yakında...,Bize puan verin,Sonra";
                break;

            case Languages.French:
                textToReturn = "Formes,Alphabet,Animaux,Sports,Nourriture,Pays,Arrive bientôt...,Notez-nous,Plus tard";
                break;

            case Languages.German:
                textToReturn = "Formen,Alphabet,Tiere,Sport,Lebensmittel,Länder,Demnächst...,Bewerten Sie uns,Späterr";
                break;

            case Languages.Italian:
                textToReturn = "Forme,Alfabeto,Animali,Sport,Cibi,Paesi,Prossimamente...,Esprimi la tua valutazione,Più tardi";
                break;

            case Languages.Korean:
                textToReturn = "모양,알파벳,동물,스포츠,음식,국가,곧 온다.,평가,나중에";
                break;

            case Languages.Japanese:
                textToReturn = "形,アルファベット,動物,スポーツ,食品,国,近日公開,評価をお願いします,後で";
                break;

            case Languages.ChineseSimplified:
                textToReturn = "形状,字母,动物,体育,食品,国家,快来了...,给我们评分,后来";
                break;

            case Languages.ChineseTraditional:
                textToReturn = "形狀,字母,動物,體育,食品,國家,快來了...,給我們評分,後來";
                break;

            case Languages.Indonesian:
                textToReturn = "Bentuk,Alfabet,Hewan,Olahraga,Makanan,Negara,Segera…,Nilai kami,Nanti";
                break;

            case Languages.Thai:
                textToReturn = "รูปร่าง,ตัวอักษร,สัตว์,กีฬา,อาหาร,ประเทศ,มาถึงเร็วๆนี้,ให้คะแนนเรา,ภายหลัง";
                break;

            case Languages.Vietnamese:
                textToReturn = "Hình dạng,Bảng chữ cái,Động vật,Thể thao,Thực phẩm,Quốc gia,Sắp ra mắt...,Đánh giá chúng tôi,Để sau";
                break;

            // Falls back to the full English nine-label string, so an unknown language still
            // yields nine items.
            default:
                textToReturn = "Shapes,Alphabet,Animals,Sports,Foods,Countries,Coming soon...,Rate us,Later";
                break;
        }

        return textToReturn;
    }

    /// <summary>
    /// Returns only a label, with no number inside it. Any count shown next to it has to be joined
    /// by the caller.
    /// </summary>
    public string GetCutsLeftText() {

        string textToReturn = "Cuts left";

        switch (currentLanguage) {
            case Languages.English:
                textToReturn = "Cuts left";
                break;

            case Languages.Russian:
                textToReturn = "Осталось разрезов";
                break;

            case Languages.Portuguese:
                textToReturn = "Cortes restantes";
                break;

            case Languages.Spanish:
                textToReturn = "Cortes restantes";
                break;

            case Languages.Turkish:
                textToReturn = "Kalan kesme";
                break;

            case Languages.French:
                textToReturn = "Coupures à gauche";
                break;

            case Languages.German:
                textToReturn = "Schnitte übrig";
                break;

            case Languages.Italian:
                textToReturn = "Tagli rimasti";
                break;

            case Languages.Korean:
                textToReturn = "왼쪽 절단";
                break;

            case Languages.Japanese:
                textToReturn = "左をカット";
                break;

            case Languages.ChineseSimplified:
                textToReturn = "切断了";
                break;

            case Languages.ChineseTraditional:
                textToReturn = "切斷了";
                break;

            case Languages.Indonesian:
                textToReturn = "Potong kiri";
                break;

            case Languages.Thai:
                textToReturn = "ตัดทางซ้าย";
                break;

            case Languages.Vietnamese:
                textToReturn = "Cắt còn lại";
                break;

            default:
                textToReturn = "Cuts left";
                break;
        }

        return textToReturn;
    }

    /// <summary>
    /// Returns a bare label with no count. For example, a saved 10 (ChineseSimplified) and 11
    /// (ChineseTraditional) both return the same single character.
    /// </summary>
    public string GetPiecesText() {

        string textToReturn = "Pieces";

        switch (currentLanguage) {
            case Languages.English:
                textToReturn = "Pieces";
                break;

            case Languages.Russian:
                textToReturn = "Фрагменты";
                break;

            case Languages.Portuguese:
                textToReturn = "Peças";
                break;

            case Languages.Spanish:
                textToReturn = "Piezas";
                break;

            case Languages.Turkish:
                textToReturn = "Parçalar";
                break;

            case Languages.French:
                textToReturn = "Morceaux";
                break;

            case Languages.German:
                textToReturn = "Stücke";
                break;

            case Languages.Italian:
                textToReturn = "Pezzi";
                break;

            case Languages.Korean:
                textToReturn = "조각";
                break;

            case Languages.Japanese:
                textToReturn = "パーツ";
                break;

            case Languages.ChineseSimplified:
                textToReturn = "件";
                break;

            case Languages.ChineseTraditional:
                textToReturn = "件";
                break;

            case Languages.Indonesian:
                textToReturn = "Bagian";
                break;

            case Languages.Thai:
                textToReturn = "ชิ้นส่วน";
                break;

            case Languages.Vietnamese:
                textToReturn = "Mảnh";
                break;

            default:
                textToReturn = "Pieces";
                break;
        }

        return textToReturn;
    }

    /// <summary>
    /// Packs seven comma-separated "completed" labels in an order that differs from
    /// GetMainmenuTexts: Shapes, Animals, Alphabet, Sports, Countries, Foods, Complex Shapes.
    /// Position 1 is Animals here but Alphabet in the menu string, and Foods is position 5 here but
    /// 4 there. An index that is valid in one list therefore does not name the same category in the
    /// other.
    /// </summary>
    public string GetCompletedTexts() {

        // Has a seventh entry, Complex Shapes, which has no matching label in the nine-item menu
        // string.
        string textToReturn = "Shapes completed,Animals completed,Alphabet completed,Sports completed,Countries completed,Foods completed,Complex Shapes completed";

        switch (currentLanguage) {
            case Languages.English:
                    textToReturn = "Shapes completed,Animals completed,Alphabet completed,Sports completed,Countries completed,Foods completed,Complex Shapes completed";
                break;

            case Languages.Russian:
                    textToReturn = "Фигуры Завершено,Животные Завершено,Алфавит Завершено,Спорт Завершено,Страны Завершено,Еда Завершено,Сложные формы Завершено";
                    break;

            case Languages.Portuguese:
                    textToReturn = "Formas concluídos,Animais concluídos,Alfabeto concluídos,Esportes concluídos,Países concluídos,Alimentos concluídos,Formas Complexas concluídos";
                    break;

            case Languages.Spanish:
                    textToReturn = "Formas finalizado,Animales finalizado,Alfabeto finalizado,Deportes finalizado,Países finalizado,Alimentos finalizado,Formas Complejas finalizado";
                    break;

            case Languages.Turkish:
                    textToReturn = "Şekiller tamamlandı,Hayvanlar tamamlandı,Alfabe tamamlandı,Sporlar tamamlandı,Ülkeler tamamlandı,Yiyecekler tamamlandı,Karmaşık Şekiller tamamlandı";
                    break;

            case Languages.French:
                    textToReturn = "Formes terminé,Animaux terminé,Alphabet terminé,Sports terminé,Pays terminé,Nourriture terminé,Formes Complexes terminé";
                    break;

            case Languages.German:
                    textToReturn = "Formen fertiggestellt,Tiere fertiggestellt,Alphabet fertiggestellt,Sport fertiggestellt,Länder fertiggestellt,Lebensmittel fertiggestellt,Komplexe Formen fertiggestellt";
                    break;

            case Languages.Italian:
                    textToReturn = "Forme completato,Animali completato,Alfabeto completato,Sport completato,Paesi completato,Cibi completato,Forme Complesse completato";
                    break;

            case Languages.Korean:
                    textToReturn = "모양 완료,동물 완료,알파벳 완료,스포츠 완료,국가 완료,음식 완료,복잡한 모양 완료";
                    break;

            case Languages.Japanese:
                    textToReturn = "形 完成しました,動物 完成しました,アルファベット 完成しました,スポーツ 完成しました,国 完成しました,食品 完成しました,複雑な形 完成しました";
                    break;

            case Languages.ChineseSimplified:
                    // In the Chinese strings the word order of the items differs from one item to
                    // the next. Each item must be treated as a whole label rather than a category
                    // name plus a common suffix.
                    textToReturn = "形状完成,完成动物,完成字母表,完成运动,完成国家,完成食物,完成复杂形状";
                    break;

            case Languages.ChineseTraditional:
                    textToReturn = "形狀完成,完成動物,完成字母表,完成運動,完成國家,完成食物,完成複雜形狀";
                    break;

            case Languages.Indonesian:
                    textToReturn = "Bentuk lengkap,Hewan lengkap,Alfabet lengkap,Olahraga lengkap,Negara lengkap,Makanan lengkap,Bentuk kompleks lengkap";
                    break;

            case Languages.Thai:
                    textToReturn = "รูปร่างสมบูรณ์แล้ว,สัตว์สมบูรณ์แล้ว,ตัวอักษรสมบูรณ์แล้ว,กีฬาสมบูรณ์แล้ว,ประเทศสมบูรณ์แล้ว,อาหารสมบูรณ์แล้ว,รูปร่างซับซ้อนสมบูรณ์แล้ว";
                    break;

            case Languages.Vietnamese:
                    textToReturn = "Hình dạng đã hoàn thành,Động vật đã hoàn thành,Bảng chữ cái đã hoàn thành,Thể thao đã hoàn thành,Quốc gia đã hoàn thành,Thực phẩm đã hoàn thành,Hình dạng phức tạp đã hoàn thành";
                    break;

            default:
                    textToReturn = "Shapes completed,Animals completed,Alphabet completed,Sports completed,Countries completed,Foods completed,Complex Shapes completed";
                break;
        }

        return textToReturn;
    }

    /// <summary>
    /// Builds the hint that names the required number of pieces by putting the count into a
    /// per-language sentence. C# string concatenation writes the int in decimal, so a count of 4 in
    /// English gives "You should cut", a line break, then "the shape to 4 pieces". Zero or negative
    /// counts are inserted the same way. The \n splits the message over two lines, and where it
    /// falls differs by language.
    /// </summary>
    public string GetReminderText(int pieces){

        string textToReturn = "You should cut\nthe shape to " + pieces + " pieces";

        switch (currentLanguage) {
            case Languages.English:
                    textToReturn = "You should cut\nthe shape to " + pieces + " pieces";
                break;

            case Languages.Russian:
                    textToReturn = "Необходимо разрезать\nфигуру на " + pieces + " фрагмента(ов)";
                    break;

            case Languages.Portuguese:
                    textToReturn = "Você deve cortar\na forma em " + pieces + " peças";
                    break;

            case Languages.Spanish:
                    textToReturn = "Debes cortar\nla forma en " + pieces + " piezas";
                    break;

            case Languages.Turkish:
                    // Turkish puts the count before the line break, and Korean and Japanese start
                    // with it. The count therefore has to stay inside each translated sentence
                    // rather than being appended at the end.
                    textToReturn = "Şekli " + pieces + " parçaya\nbölmelisin";
                    break;

            case Languages.French:
                    textToReturn = "Vous devez couper\nla forme en " + pieces + " morceaux";
                    break;

            case Languages.German:
                    textToReturn = "Sie sollen die Form\nin " + pieces + " Stücke schneiden";
                    break;

            case Languages.Italian:
                    textToReturn = "Devi tagliare le\nforme in " + pieces + " pezzi";
                    break;

            case Languages.Korean:
                    // An int plus a string resolves to string concatenation in C#, so the text
                    // begins with the number, for example "3 " followed by the Korean sentence.
                    textToReturn = pieces + " 조각으로 모양을\n절단해야 합니다";
                    break;

            case Languages.Japanese:
                    textToReturn = pieces + " 個のパーツに、\n形状をカットする必要があります";
                    break;

            case Languages.ChineseSimplified:
                    textToReturn = "你应该把形状切\n成 " + pieces + " 个";
                    break;

            case Languages.ChineseTraditional:
                    textToReturn = "你應該把形狀切\n成 " + pieces + " 個";
                    break;

            case Languages.Indonesian:
                    textToReturn = "Anda harus memotong\nbentuk menjadi " + pieces + " bagian";
                    break;

            case Languages.Thai:
                    textToReturn = "คุณควรตัดรูปร่างต่างๆให้\nได้ " + pieces + " ชิ้น";
                    break;

            case Languages.Vietnamese:
                    textToReturn = "bạn cần cắt hình\nthành " + pieces + " mảnh";
                    break;

            default:
                    textToReturn = "You should cut\nthe shape to " + pieces + " pieces";
                break;
        }

        return textToReturn;
    }

    /// <summary>
    /// Title for local notifications. LocalNotificationController reads it, together with
    /// GetLocalNotifMessageText, while it schedules, so the text is fixed into each notification at
    /// that moment. The reschedule in SetCurrentLanguage is what brings already scheduled
    /// notifications up to date.
    /// </summary>
    public string GetLocalNotifTitleText() {

        string textToReturn = "We are missing you!";

        switch (currentLanguage) {
            case Languages.English:
                textToReturn = "We are missing you!";
                break;

            case Languages.Russian:
                textToReturn = "Нам не хватает вас!";
                break;

            case Languages.Portuguese:
                textToReturn = "Estamos sentindo sua falta!";
                break;

            case Languages.Spanish:
                textToReturn = "¡Te hemos extrañado!";
                break;

            case Languages.Turkish:
                textToReturn = "Seni özledik!";
                break;

            case Languages.French:
                textToReturn = "Tu nous manques!";
                break;

            case Languages.German:
                textToReturn = "Wir vermissen dich!";
                break;

            case Languages.Italian:
                textToReturn = "Ci manchi!";
                break;

            case Languages.Korean:
                textToReturn = "우리는 당신을 그리워하고 있습니다!";
                break;

            case Languages.Japanese:
                textToReturn = "私たちはあなたがいなくて！";
                break;

            case Languages.ChineseSimplified:
                textToReturn = "我们错过了你！";
                break;

            case Languages.ChineseTraditional:
                textToReturn = "我們錯過了你！";
                break;

            case Languages.Indonesian:
                textToReturn = "Kami merindukan Anda!";
                break;

            case Languages.Thai:
                textToReturn = "เราคิดถึงคุณสุดๆ!";
                break;

            case Languages.Vietnamese:
                textToReturn = "Chúng tôi nhớ bạn!";
                break;

            default:
                textToReturn = "We are missing you!";
                break;
        }

        return textToReturn;
    }

    /// <summary>
    /// Notification body. The weekly notification also uses it as its ticker text, so a change here
    /// affects both fields.
    /// </summary>
    public string GetLocalNotifMessageText() {

        string textToReturn = "Get your daily reward now!";

        switch (currentLanguage) {
            case Languages.English:
                textToReturn = "Get your daily reward now!";
                break;

            case Languages.Russian:
                textToReturn = "Получите свою ежедневную награду сейчас!";
                break;

            case Languages.Portuguese:
                textToReturn = "Obtenha sua recompensa diária agora!";
                break;

            case Languages.Spanish:
                textToReturn = "Obtenga su recompensa diaria ahora!";
                break;

            case Languages.Turkish:
                textToReturn = "Günlük ödülünü şimdi al!";
                break;

            case Languages.French:
                textToReturn = "Obtenez votre récompense quotidienne maintenant!";
                break;

            case Languages.German:
                textToReturn = "Holen Sie sich Ihre tägliche Belohnung jetzt!";
                break;

            case Languages.Italian:
                textToReturn = "Ottieni subito la tua ricompensa giornaliera!";
                break;

            case Languages.Korean:
                textToReturn = "지금 당장 귀하의 일일 보상을 받으십시오!";
                break;

            case Languages.Japanese:
                textToReturn = "今すぐあなたの毎日の報酬を手に入れよう！";
                break;

            case Languages.ChineseSimplified:
                textToReturn = "立即获得每日报酬！";
                break;

            case Languages.ChineseTraditional:
                textToReturn = "立即獲得每日報酬！";
                break;

            case Languages.Indonesian:
                textToReturn = "Dapatkan hadiah harianmu sekarang juga!";
                break;

            case Languages.Thai:
                textToReturn = "ได้รับรางวัลประจำวันของคุณแล้ว!";
                break;

            case Languages.Vietnamese:
                textToReturn = "Nhận phần thưởng hàng ngày của bạn ngay bây giờ!";
                break;

            default:
                textToReturn = "Get your daily reward now!";
                break;
        }

        return textToReturn;
    }

    /// <summary>
    /// Returns one short label for the current language, with English for any value outside the
    /// enum.
    /// </summary>
    public string GetKeepPlayingText() {

        string textToReturn = "Keep playing!";

        switch (currentLanguage) {
            case Languages.English:
                textToReturn = "Keep playing!";
                break;

            case Languages.Russian:
                textToReturn = "Продолжай играть!";
                break;

            case Languages.Portuguese:
                textToReturn = "Continue jogando!";
                break;

            case Languages.Spanish:
                textToReturn = "¡Sigue jugando!";
                break;

            case Languages.Turkish:
                textToReturn = "Oyuna devam et!";
                break;

            case Languages.French:
                textToReturn = "Continue à jouer!";
                break;

            case Languages.German:
                textToReturn = "Weiter spielen!";
                break;

            case Languages.Italian:
                textToReturn = "Continuare a giocare!";
                break;

            case Languages.Korean:
                textToReturn = "계속 놀아 라!";
                break;

            case Languages.Japanese:
                textToReturn = "再生し続けます！";
                break;

            case Languages.ChineseSimplified:
                textToReturn = "继续玩！";
                break;

            case Languages.ChineseTraditional:
                textToReturn = "繼續玩！";
                break;

            case Languages.Indonesian:
                textToReturn = "Terus mainkan!";
                break;

            case Languages.Thai:
                textToReturn = "เล่น!";
                break;

            case Languages.Vietnamese:
                textToReturn = "Tiếp tục chơi!";
                break;

            default:
                textToReturn = "Keep playing!";
                break;
        }

        return textToReturn;
    }

    /// <summary>
    /// Returns a single label with no score or level information in it.
    /// </summary>
    public string GetGameOverText() {

        string textToReturn = "Game Over";

        switch (currentLanguage) {
            case Languages.English:
                textToReturn = "Game Over";
                break;

            case Languages.Russian:
                textToReturn = "Игра закончена";
                break;

            case Languages.Portuguese:
                textToReturn = "Fim de jogo";
                break;

            case Languages.Spanish:
                textToReturn = "Juego terminado";
                break;

            case Languages.Turkish:
                textToReturn = "Oyun bitti";
                break;

            case Languages.French:
                textToReturn = "Jeu terminé";
                break;

            case Languages.German:
                textToReturn = "Spiel ist aus";
                break;

            case Languages.Italian:
                textToReturn = "Gioco finito";
                break;

            case Languages.Korean:
                textToReturn = "게임 끝";
                break;

            case Languages.Japanese:
                textToReturn = "ゲームオーバー";
                break;

            case Languages.ChineseSimplified:
                textToReturn = "游戏结束";
                break;

            case Languages.ChineseTraditional:
                textToReturn = "遊戲結束";
                break;

            case Languages.Indonesian:
                textToReturn = "Permainan telah berakhir";
                break;

            case Languages.Thai:
                textToReturn = "จบเกม";
                break;

            case Languages.Vietnamese:
                textToReturn = "Trò chơi";
                break;

            default:
                textToReturn = "Game Over";
                break;
        }

        return textToReturn;
    }

    /// <summary>
    /// Only a label, and no score value is formatted here. The Portuguese and Spanish cases return
    /// the same string, as do both Chinese cases, so changing one does not change its partner.
    /// </summary>
    public string GetScoreText() {

        string textToReturn = "Score";

        switch (currentLanguage) {
            case Languages.English:
                textToReturn = "Score";
                break;

            case Languages.Russian:
                textToReturn = "Гол";
                break;

            case Languages.Portuguese:
                textToReturn = "Partitura";
                break;

            case Languages.Spanish:
                textToReturn = "Partitura";
                break;

            case Languages.Turkish:
                textToReturn = "Skor";
                break;

            case Languages.French:
                textToReturn = "But";
                break;

            case Languages.German:
                textToReturn = "Ergebnis";
                break;

            case Languages.Italian:
                textToReturn = "Punto";
                break;

            case Languages.Korean:
                textToReturn = "점수";
                break;

            case Languages.Japanese:
                textToReturn = "スコア";
                break;

            case Languages.ChineseSimplified:
                textToReturn = "得分了";
                break;

            case Languages.ChineseTraditional:
                textToReturn = "得分了";
                break;

            case Languages.Indonesian:
                textToReturn = "Skor";
                break;

            case Languages.Thai:
                textToReturn = "คะแนน";
                break;

            case Languages.Vietnamese:
                textToReturn = "Ghi bàn";
                break;

            default:
                textToReturn = "Score";
                break;
        }

        return textToReturn;
    }

    /// <summary>
    /// Returns a three-line notice joined by \n characters. Unlike the other getters, only ten
    /// languages have their own case here. ChineseSimplified, ChineseTraditional, Indonesian, Thai
    /// and Vietnamese reach the default and get the English text.
    /// </summary>
    public string GetSorry4AdsText() {

        string textToReturn = "We are sorry for the ads\nBut this is a free app.\nWe need them to survive.";

        switch (currentLanguage) {
            case Languages.English:
                textToReturn = "We are sorry for the ads\nBut this is a free app.\nWe need them to survive.";
                break;

            case Languages.Russian:
                textToReturn = "К сожалению для объявлений\nНо это бесплатное приложение.\nМы нуждаемся в них, чтобы выжить.";
                break;

            case Languages.Portuguese:
                textToReturn = "Lamentamos para os anúncios\nMas este é um aplicativo gratuito.\nPrecisamos deles para sobreviver.";
                break;

            case Languages.Spanish:
                textToReturn = "Lo sentimos por los anuncios\nPero esta es una aplicación gratuita.\nLos necesitamos para sobrevivir.";
                break;

            case Languages.Turkish:
                textToReturn = "Reklamlar için üzgünüz\nAma bu ücretsiz bir uygulama.\nHayatta kalmak için reklama ihtiyacımız var.";
                break;

            case Languages.French:
                textToReturn = "Nous sommes désolés pour les annonces\nMais ceci est une application gratuite.\nNous en avons besoin pour survivre.";
                break;

            case Languages.German:
                textToReturn = "Wir sind für die Anzeigen leider\nAber dies ist eine kostenlose App.\nWir brauchen sie, um zu überleben.";
                break;

            case Languages.Italian:
                textToReturn = "Ci scusiamo per gli annunci\nMa questa è una applicazione gratuita.\nAbbiamo bisogno di loro per sopravvivere.";
                break;

            case Languages.Korean:
                textToReturn = "우리는 광고에 대한 죄송합니다\n그러나 이것은 무료 응용 프로그램입니다.\n우리는 살아 남기 위해 그들이 필요합니다.";
                break;

            case Languages.Japanese:
                textToReturn = "私たちは、広告をおかけして申し訳ありません\nしかし、これは無料アプリです。\n我々は、彼らが生き残るために必要があります。";
                break;

            // Serves the five enum members that have no case above, as well as out-of-range
            // values.
            default:
                textToReturn = "We are sorry for the ads\nBut this is a free app.\nWe need them to survive.";
                break;
        }

        return textToReturn;
    }

    /// <summary>
    /// Saved by its int value under the CurrentLanguage key, so the member order is part of the
    /// saved format: English is 0 and Vietnamese is 14. Adding a member at the end keeps existing
    /// saves valid. Inserting or reordering members would make existing saves load as a different
    /// language, and a new member also needs a case in each getter or it gets English.
    /// </summary>
    public enum Languages
    {
        /// <summary>
        /// Value 0. It is both the result of a missing saved key and the field's value before Start
        /// runs.
        /// </summary>
        English,
        Russian,
        Portuguese,
        Spanish,
        Turkish,
        French,
        German,
        Italian,
        Korean,
        Japanese,
        ChineseSimplified,
        ChineseTraditional,
        Indonesian,
        Thai,
        /// <summary>
        /// Value 14, the last member. A stored number above it matches no case, so the getters fall
        /// back to English.
        /// </summary>
        Vietnamese
    }

}

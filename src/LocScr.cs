/*
 * Stores every on-screen string for two languages in fixed static tables, hands them out by
 * numeric id, and keeps two growing lists of float values, one for a left side and one for a right
 * side. setLang fills the text and helpText tables for the chosen language, and getText and
 * getHelpText only read back what the last setLang calls left in them. The float lists work as
 * append-only buffers: pushMas writes at the current count, getMas reads below that count, and
 * refreshMas rewinds both counts to zero. Because everything is static and the class is not a
 * MonoBehaviour, all of this state is shared program-wide and outlives any single scene.
 */
using UnityEngine;

/// <summary>
/// Plain static holder with no instances and no Unity lifecycle, so its fields start with their
/// initializers and change only through the methods below or direct writes to the public fields.
/// </summary>
public class LocScr
{
    /// <summary>
    /// Main string table, indexed by id and read through getText. Every slot starts as null.
    /// setLang only writes to some ids between 0 and 233, so the slots it never touches stay null.
    /// </summary>
    private static string[] text = new string[400];
    /// <summary>
    /// Hint strings, indexed by id and read through getHelpText. The ids setLang fills fall into
    /// three groups: 0–63, 70–71 and 100–116.
    /// </summary>
    private static string[] helpText = new string[400];
    /// <summary>
    /// Backing store for the left buffer. Only the first forL slots count as filled, and the
    /// capacity is fixed at 400 values.
    /// </summary>
    private static float[] masL = new float[400];
    /// <summary>
    /// Backing store for the right buffer, used the same way as masL but counted by forR.
    /// </summary>
    private static float[] masR = new float[400];
    /// <summary>
    /// Count of values pushed into each buffer. Each count is also the next slot pushMas will
    /// write. getMas uses it as an exclusive upper bound, and refreshMas sets it back to zero.
    /// </summary>
    private static int forL = 0, forR = 0;

    /// <summary>
    /// Selected language. Language 0 fills the English strings and any other value fills the
    /// Russian ones. It is only changed here through setLang, but any code can write it directly.
    /// </summary>
    public static int lang = 0;
    /// <summary>
    /// Public setting that starts at 1. This class never reads or writes it after initialization.
    /// </summary>
    public static int music = 1;
    public static int sound = 1;
    /// <summary>
    /// Public level number that starts at 0. No method in this class reads or writes it.
    /// </summary>
    public static int nowLevel = 0;
    /// <summary>
    /// Public static counters that start at zero. This class never reads or writes them.
    /// </summary>
    public static int w13 = 0;
    public static int w15 = 0;
    public static int ww27 = 0;
    public static int w35 = 0;
    public static int fac = 0;
    

    /// <summary>
    /// Appends tim to the left buffer when isLeft is true and to the right buffer otherwise, then
    /// advances that side's count. For example, starting from forL = 0, pushMas(true, 1.5f) stores
    /// masL[0] = 1.5 and leaves forL = 1.
    /// </summary>
    public static void pushMas(bool isLeft, float tim)
    {
        if (isLeft)
        {
            // Writing before incrementing keeps forL equal to the number of stored values. With
            // 400 values already stored, masL[400] is out of range and throws
            // IndexOutOfRangeException before forL++ runs, so the count does not pass 400.
            masL[forL] = tim;
            forL++;
        }
        else
        {
            // The right side follows the same write-then-count order, with the same limit of 400
            // values.
            masR[forR] = tim;
            forR++;
        }
    }

    /// <summary>
    /// Returns the value stored at index on the chosen side, or -1 when index is at or past that
    /// side's count. For example, after a single pushMas(true, 1.5f), getMas(true, 0) returns 1.5
    /// and getMas(true, 1) returns -1.
    /// </summary>
    public static float getMas(bool isLeft, int index)
    {
        if (isLeft)
        {
            // Only the upper bound is checked. A negative index reaches the array access and
            // throws IndexOutOfRangeException instead of returning -1.
            if (index >= forL)
                return (-1);
            // A stored value can itself be -1, so a caller cannot tell a stored -1 from the
            // out-of-range result by the return value alone.
            return (masL[index]);
        }
        else
        {
            // Same bound test for the right side, using forR.
            if (index >= forR)
                return (-1);
            return (masR[index]);
        }
    }

    /// <summary>
    /// Empties both buffers logically by rewinding their counts. The old floats stay in masL and
    /// masR, but getMas returns -1 for them until new pushMas calls overwrite those slots one by
    /// one.
    /// </summary>
    public static void refreshMas()
    {
        forL = 0;
        forR = 0;
    }

    /// <summary>
    /// Rewrites the string tables for one language and records the choice in lang. The method only
    /// assigns slots, it never clears them. Any id written by just one branch keeps whatever the
    /// previous call left there, or stays null if no call has written it. For example, text[152]
    /// through text[154] are assigned only in the English branch, so after a single setLang(1) they
    /// are still null.
    /// </summary>
    public static void setLang(int lan)
    {
        
        // lang is updated before the tables are filled, so code reading lang during the rest of
        // this call already sees the new value.
        lang = lan;
        // Only 0 selects English. Every other value, including negative ones, takes the Russian
        // branch.
        if (lang == 0)
        {
            
            // Ids 0–129 in the English table. Within a branch each assignment touches its own
            // slot, so the order of the lines does not matter. That is why 28 and 29 can come
            // before 26 and 27.
            text[0] = "Plain and simple";
            text[1] = "The second room";
            text[2] = "Where did I leave it?";
            text[3] = "Here it is!";
            text[4] = "Moon";
            text[5] = "It’s lonely here";
            text[6] = "Can’t take it";
            text[7] = "It’s lonely here";
            text[8] = "Is it in the second room again?";
            text[9] = "You need a ninja here";
            text[10] = "Use your fingers";
            text[11] = "It’s lonely here";
            text[12] = "Emergency exit";
            text[13] = "But it’s not safe";
            text[14] = "New look";
            text[15] = "Here’s the key";
            text[16] = "No jumps";
            text[17] = "It’s lonely here";
            text[18] = "Release the guest";
            text[19] = "Past repeats itself";
            text[20] = "Is it there again?";
            text[21] = "Better be quiet";
            text[22] = "Rearrangement";
            text[23] = "More space here";
            text[24] = "Be generous";
            text[25] = "It’s lonely here";
            text[28] = "The fall";
            text[29] = "It’s all right here";
            text[26] = "Don’t be afraid";
            text[27] = "Madness and courage";
            text[30] = "Try it 3 times";
            text[31] = "It’s lonely here";
            text[32] = "New control";
            text[33] = "Ouch";
            text[34] = "WASD";
            text[35] = "It’s lonely here";
            text[36] = "How do you open it?";
            text[37] = "It’s lonely here";
            text[38] = "What do you need?";
            text[39] = "Just let me know";
            text[40] = "Think before you act";
            text[41] = "It’s lonely here";
            text[42] = "Don’t trust your eyes";
            text[43] = "What can possibly be here?";
            text[44] = "ABC";
            text[45] = "It’s lonely here";
            text[46] = "The creator";
            text[47] = "15";
            text[48] = "The club";
            text[49] = "It’s safe here";
            // A single space, not null or empty, is stored in several slots (50, 51, 77, 101,
            // 125–129). getText returns a one-character string there, so callers that display it
            // get blank text rather than a null.
            text[50] = " ";
            text[51] = " ";
            text[52] = "That’s not a bug";
            text[53] = "It’s safe here";
            text[54] = "Change the language";
            text[55] = "It’s lonely here";
            text[56] = "The weird door";
            text[57] = "Here’s the key";
            text[58] = "Nightmare";
            text[59] = "That’s an easy level";
            text[60] = "License agreement";
            text[61] = "It’s lonely here";
            text[62] = "In the space";
            text[63] = "It’s lonely here";
            text[64] = "Make me do it";
            text[65] = "It’s lonely here";
            text[66] = "Nothing lasts forever";
            text[67] = "Here, take it";
            text[68] = "Melt the ice";
            text[69] = "It’s lonely here";
            text[70] = "One more key";
            text[71] = "It’s lonely here";
            text[72] = "Have you ever played Mario?";
            text[73] = "Down Up Up";
            text[74] = "Zoom in";
            text[75] = "Just zoomed in a little";
            text[76] = "Let’s make it a little harder";
            text[77] = " ";
            text[78] = "Upside Down";
            text[79] = "Turn the device upside down";
            text[80] = "The password";
            text[81] = "It’s lonely here";
            text[82] = "You’re a ninja";
            text[83] = "It’s lonely here";
            text[84] = "The Answer to the Ultimate Question";
            text[85] = "Number";
            text[86] = "Megazoom";
            text[87] = "It’s lonely here";
            text[88] = "The weird room";
            text[89] = "Is the key here?";
            text[90] = "Earthquake";
            text[91] = "It’s lonely here";
            text[92] = "46. Page 1";
            text[93] = "46. I see the key";
            text[94] = "Free cheese";
            text[95] = "It’s lonely here";
            text[96] = "The Mud";
            text[97] = "It’s lonely here";
            text[98] = "Zoom 2";
            text[99] = "It’s lonely here";
            text[100] = "The new look 2";
            text[101] = " ";
            text[102] = "The new control";
            text[103] = "It’s lonely here";
            text[104] = "The help of the dead";
            text[105] = "So how do you get it?";
            text[106] = "To the left";
            text[107] = "It’s lonely here";
            text[108] = "The box";
            text[109] = "It’s lonely here";
            text[110] = "Do not believe it";
            text[111] = "It’s lonely here";
            text[112] = "Do not hurry";
            text[113] = "It’s lonely here";
            text[114] = "The wrong door";
            text[115] = "It’s lonely here";
            text[116] = "Role reversal";
            text[117] = "It’s lonely here";
            text[118] = "Key's here";
            text[119] = "It’s lonely here";
            text[120] = "New abilities";
            text[121] = "Here";
            text[122] = "Tap on the door";
            text[123] = "It’s lonely here";
            text[124] = "Cannot stop";
            text[125] = " ";
            text[126] = " ";
            text[127] = " ";
            text[128] = " ";
            text[129] = " ";

            // Ids 139–154 form a separate block. Id 139 is assigned after 150 but lands in its own
            // slot, and ids 130–138 are never set, so getText returns null for them.
            text[140] = "LOL. Why you come here for the 3rd time?";
            text[141] = "Ok, go";
            text[142] = "Do you confirm that\nyou want to go to the right?";
            text[143] = "If you go to the left, the warranty on the\nLeft button is no longer available.\nDo you agree?";
            text[144] = "Do you confirm that\nyou are fully aware of how\ndangerous jumps can be?";
            // Several strings contain \n, so a caller that shows them gets explicit line breaks
            // instead of relying on wrapping.
            text[145] = "Agreement\nBy taking the key you agree that:\n1) You won’t try to put in into socket\n2) You won’t eat it\n3) You rock!\n4) You don’t agree with Point 3\n5) You haven’t noticed that there’s no Point 3\n6) But it is. And there’s no Point 4\n7) You smile \n9) The door won’t open\n10) To open it, just tap on it 2 times";
            text[146] = "I’ve read and accept the conditions";
            text[147] = "46. So close";
            text[148] = "46. Try again";
            text[139] = "46. Oh shit";
            text[149] = "46. That was easy";
            text[150] = "46. Here’s the door";
            text[151] = "Remember Level 7?";
            text[152] = "Good start";
            text[153] = "2 out of 3";
            text[154] = "Have I been here already?";

            // Ids 160–173 are the next block, and 169 is skipped. Some entries in this block
            // repeat the text of ids 152–154.
            text[160] = "To get help you must watch the ad\nDo you agree?";
            text[161] = "SKIP\nLEVEL";
            text[162] = "KEY";
            text[163] = "ABCDEFG";
            text[164] = "Good start";
            text[165] = "2 out of 3";
            text[166] = "Have I been here already?";
            text[167] = "PASSWORD";
            text[168] = "46. Go back";
            text[170] = "ERASE";
            text[171] = "Are you sure?";
            text[172] = "Pass\nlevel 13";
            text[173] = "Remove ads";

            // English hints for ids 0–63. They are assigned in ascending order, apart from 13 and
            // 14, which come in swapped order without any effect on the result.
            helpText[0] = "You could probably guess. Take the key and go to the door";
            helpText[1] = "Look in the second room";
            helpText[2] = "So glad I’ve bought the house on the Moon";
            helpText[3] = "Push the key to the door";
            helpText[4] = "Cut the rope with your finger";
            helpText[5] = "Touch the key and move it to the door";
            helpText[6] = "Tap the window 4 times and approach it. Press the button";
            helpText[7] = "Just the view from above. Nothing special";
            helpText[8] = "Hold on for 6 seconds before you go. It’ll help on Level 10";
            helpText[9] = "The guest repeats your actions from Level 9";
            helpText[10] = "Turn the sound off in Options or Pause Menu";
            helpText[11] = "You can move the door in the second room with your finger";
            helpText[12] = "Go to the Menu and press Donate";
            helpText[14] = "Make it to the right side";
            helpText[13] = "Only the first and the last row of spikes can actually hurt you";
            helpText[15] = "Re-enter the level 3 times";
            helpText[16] = "Tilt the device";
            helpText[17] = "Open the keyboard and use WASD for moving";
            helpText[18] = "Jump on the chest from the platform";
            helpText[19] = "Open the keyboard and type KEY";
            helpText[20] = "Don’t take the key";
            helpText[21] = "The exit is in the second room. It can’t be seen";
            helpText[22] = "Open the keyboard. Enter the alphabet: ABCDEFG";
            helpText[23] = "You can create blocks by tapping in the second room";
            helpText[24] = "When you come close to the door the laser will appear. Hide from it in the second room";
            helpText[25] = "Just press the right arrow button";
            helpText[26] = "Press Pause when you take the key. Press Continue when the laser disappears";
            helpText[27] = "Go to Options and change the language";
            helpText[28] = "Die so that your body lies near the door with the picture";
            helpText[29] = "That’s an easy level";
            helpText[30] = "Tap the door twice, read attentively";
            helpText[31] = "Press SPACE on the keyboard";
            helpText[32] = "The character is thrown off by your finger";
            helpText[33] = "Make it lift and lower the key 4 times";
            helpText[34] = "Put your finger on ice";
            helpText[35] = "Go to the menu. Take the key. Break the window";
            helpText[36] = "Go under first platform, over the second and the third one";
            helpText[37] = "Just zoomed in a little";
            helpText[38] = "Let’s make it a little harder";
            helpText[39] = "Turn the device upside down";
            helpText[40] = "Open the keyboard. Type PASSWORD";
            helpText[41] = "You’re invisible";
            helpText[42] = "Open the keyboard and type 42";
            helpText[43] = "Use two fingers to zoom out";
            helpText[44] = "I’ve exchanged the rooms’ looks. The is in the second room, by the way";
            helpText[45] = "Shake the device";
            helpText[46] = "Slide to move. When you move past the key, slide the opposite direction";
            helpText[47] = "Just avoid the rock and go through the hole";
            helpText[48] = "Clean the mud with your finger";
            helpText[49] = "Control the camera by tilting the device";
            helpText[50] = "Just the view from above";
            helpText[51] = "Slide your finger through the screen";
            helpText[52] = "Die in the second room. To get the key, stand on the corpse";
            helpText[53] = "Do not press any other buttons, just go to the left";
            helpText[54] = "It is not hard";
            helpText[55] = "Arrow buttons are working fine";
            helpText[56] = "Do not press the button more than 1 sec";
            helpText[57] = "Go to the second door with the key";
            helpText[58] = "You are now playing for the key";
            helpText[59] = "The key is behind the word HERE";
            helpText[60] = "You can jump through the air in the second room";
            helpText[61] = "Tap on the second door";
            helpText[62] = "It is an easy level";
            helpText[63] = "Do a jump";

            // The line break is added as a char through string concatenation, which gives the same
            // result as writing \n inside the literal.
            helpText[70] = "Do you have internet?" + '\n' + " Or try again tomorrow";
            helpText[71] = "Do not skip ads";

            // Hint ids 100–116 form a third block, separate from 0–63 and 70–71. Ids 64–69, 72–99
            // and above 116 are never filled by either branch.
            helpText[100] = "Plug in the charger";
            helpText[101] = "Use your device's volume buttons";
            helpText[102] = "Just randomly tap the screen like a baby";
            helpText[103] = "Press Jump with two fingers";
            helpText[104] = "Create number 8 in a box. Use Double Jump to get to it, then roll it on its side so it looks like an infinity symbol";
            helpText[105] = "Run and jump!";
            helpText[106] = "Draw a road. It's too long to describe...";
            helpText[107] = "Spikes in the second room are a clue \nright right jump jump left left";
            helpText[108] = "Type\nITS EASY\njust like in level 1";
            helpText[109] = "Control the tentacles,push the key to the door";

            // Id 113 is assigned twice in a row in this branch. The later assignment is the one
            // that remains in the table.
            helpText[110] = "In the second room, stand in the doorway, press the button (without lifting our finger) and go sideways. Lift the finger when you reach the wall";
            helpText[111] = "Walk on the spikes";
            helpText[112] = "Press Right and open the keyboard while sill holding the button";
            helpText[113] = "Во второй комнате дойди до края и нажми кнопку НАЗАД на телефоне";
            helpText[113] = "In the secind room, go to the edge and press Back button on your device";
            helpText[114] = "Thake the key and leave. You controul the room ITS OBVIOUS omg";
            helpText[115] = "By the way, there is an easter egg =)";
            helpText[116] = "test =0";

            // Ids 200–233 are filled in both branches, so switching language always replaces this
            // whole block.
            text[200] = "Need more energy";
            text[201] = "It's lonely here";
            text[202] = "Follow the volume";
            text[203] = "It's lonely here";
            text[204] = "A baby can complete this level";
            text[205] = "It's lonely here";
            text[206] = "Double Jump";
            text[207] = "It's always been there";
            text[208] = "Don't forget";
            text[209] = "Inequality";
            text[210] = "Lose some weight";
            text[211] = "It's lonely here";
            text[212] = "Draw";
            text[213] = "It's lonely here";
            text[214] = "Spikescode";
            text[215] = "Something's changed?";
            // Slots 216, 232 and 233 are set to string.Empty rather than a space, so getText
            // returns a zero-length string there, not null.
            text[216] = string.Empty;
            text[217] = "It's lonely here";
            text[218] = "Tentacles";
            text[219] = "It's lonely here";
            text[220] = "Bug Button";
            text[221] = "More spacious here";
            text[222] = "Counterintuitive";
            text[223] = "It's lonely here";
            text[224] = "Keyboard Support";
            text[225] = "It's lonely here";
            text[226] = "Back";
            text[227] = "More spacious here";
            text[228] = "Control the room";
            text[229] = "It's lonely here";
            text[230] = "Shifts";
            text[231] = "It's lonely here";
            text[232] = string.Empty;
            text[233] = string.Empty;
        }
        else
        {
            // In the Russian branch, hint ids 100–116 are written first and text ids 200–233 next.
            // Because the slots are independent, this order gives the same tables as the English
            // branch's ordering.
            helpText[100] = "Подключи зарядное устройство";
            helpText[101] = "Используй кнопки уменьшения/увеличения громкости на телефоне";
            helpText[102] = "Начни нажимать беспорядочно на экран как ребенок";
            helpText[103] = "Нажми на прыжок сразу двумя пальцами";
            helpText[104] = "Сделай в ящике цифру 8. Используя двойной прыжок, заберись к нему и поверни его на бок, чтобы получилась бесконечность";
            helpText[105] = "Бегай и прыгай!";
            helpText[106] = "Нарисуй дорогу. Описывать тут очень долго...";
            helpText[107] = "Шипы во второй комнате - это последовательность действий\nвправо вправо прыжок прыжок влево влево";
            helpText[108] = "Набери на клавиатуре\nТУТ ВСЕ ПРОСТО\nкак в первом уровне";
            helpText[109] = "Управляй отростками, дотолкай ключ к двери";


            // The Russian block for hint ids 110–116 matches the English block id for id.
            helpText[110] = "Во второй комнате, встань в дверь, нажми на кнопку (не поднимая пальца) и начни идти вбок. Отпусти, когда будешь у стены";
            helpText[111] = "Иди по шипам";
            helpText[112] = "Нажми вправо и открой клавиатуру, не отпуская кнопку";
            helpText[113] = "Во второй комнате дойти до края и нажми кнопку НАЗАД на телефоне";
            helpText[114] = "Возьми ключ и выйди. Управляешь комнатой ОЧЕВИДНО ЖЕ блин";
            helpText[115] = "Кстати тут есть пасхалка =)";
            helpText[116] = "test =0";

            // This covers the same 200–233 range as the English branch, with empty strings in the
            // same three slots.
            text[200] = "Нужно больше энергии";
            text[201] = "Тут одиноко";
            text[202] = "Cледуй за громкостью";
            text[203] = "Тут одиноко";
            text[204] = "Ребенок пройдет этот уровень";
            text[205] = "Тут одиноко";
            text[206] = "Двойной прыжок";
            text[207] = "Он был всегда";
            text[208] = "Не забудь";
            text[209] = "Неравенство";
            text[210] = "Худей";
            text[211] = "Тут одиноко";
            text[212] = "Рисуй";
            text[213] = "Тут одиноко";
            text[214] = "Шипыкод";
            text[215] = "Что-то поменялось?";
            text[216] = string.Empty;
            text[217] = "Тут одиноко";
            text[218] = "Щупальца";
            text[219] = "Тут одиноко";
            text[220] = "Кнопка жук";
            text[221] = "Тут просторней";
            text[222] = "Контринтуитивно";
            text[223] = "Тут одиноко";
            text[224] = "Поддержка клавиатуры";
            text[225] = "Тут одиноко";
            text[226] = "Назад";
            text[227] = "Тут просторнее";
            text[228] = "Управляй комнатой";
            text[229] = "Тут одиноко";
            text[230] = "Сдвиги";
            text[231] = "Тут одиноко";
            text[232] = string.Empty;
            text[233] = string.Empty;
            
            
            // Russian text for ids 0–129. Slot 59 holds a single space here, while the English
            // branch stores a sentence in that slot.
            text[0] = "Тут все просто";
            text[1] = "Вторая комната";
            text[2] = "Где я его оставил?";
            text[3] = "Вот же он!";
            text[4] = "Луна";
            text[5] = "Тут одиноко";
            text[6] = "Не взять";
            text[7] = "Тут одиноко";
            text[8] = "Опять он там?";
            text[9] = "Тут нужен ниндзя";
            text[10] = "Используй пальцы";
            text[11] = "Тут одиноко";
            text[12] = "Запасной выход";
            text[13] = "Правда, не безопасный";
            text[14] = "Новый взгляд";
            text[15] = "Вот и ключ";
            text[16] = "Без прыжков";
            text[17] = "Тут одиноко";
            text[18] = "Выпусти гостя";
            text[19] = "Прошлое повторяется";
            text[20] = "Он снова там?";
            text[21] = "Лучше не шуми";
            text[22] = "Перестановка";
            text[23] = "Тут стало больше места";
            text[24] = "Не жадничай";
            text[25] = "Тут одиноко";
            text[28] = "Падение";
            text[29] = "А тут норм";
            text[26] = "Не бойся";
            text[27] = "Безумие и отвага";
            text[30] = "Попробуй с 3 раза";
            text[31] = "Тут одиноко";
            text[32] = "Новое управление";
            text[33] = "Ауч";
            text[34] = "ЦФЫВ";
            text[35] = "Тут одиноко";
            text[36] = "И как его открыть?";
            text[37] = "Тут одиноко";
            text[38] = "Что тебе нужно?";
            text[39] = "Дай мне знать";
            text[40] = "Думай, прежде чем делать";
            text[41] = "Тут одиноко";
            text[42] = "Не верь глазам";
            text[43] = "Что тут может быть?";
            text[44] = "АБВ";
            text[45] = "Тут одиноко";
            text[46] = "Создаватель";
            text[47] = "15";
            text[48] = "Клуб";
            text[49] = "Тут безопасно";
            text[50] = " ";
            text[51] = " ";
            text[52] = "Это не баг";
            text[53] = "Тут одиноко";
            text[54] = "Поменяй язык";
            text[55] = "Тут одиноко";
            text[56] = "Странная дверь";
            text[57] = "Вот и ключ";
            text[58] = "Кошмар";
            text[59] = " ";
            text[60] = "Лицензия";
            text[61] = "Тут одиноко";
            text[62] = "Космос и непереводимая\nигра слов";
            text[63] = "Тут одиноко";
            text[64] = "Заставь меня";
            text[65] = "Тут одиноко";
            text[66] = "Ничто не вечно";
            text[67] = "Вот, бери";
            text[68] = "Растопи лед";
            text[69] = "Тут одиноко";
            text[70] = "Еще один ключ";
            text[71] = "Тут одиноко";
            text[72] = "Играл в Марио?";
            text[73] = "Низ Верх Верх";
            text[74] = "Увеличим";
            text[75] = "Тут одиноко";
            text[76] = "Чуть-чуть усложним";
            text[77] = " ";
            text[78] = "Вверх дном";
            text[79] = "Тут одиноко";
            text[80] = "Пароль";
            text[81] = "Тут одиноко";
            text[82] = "Ты ниндзя";
            text[83] = "Тут одиноко";
            text[84] = "Ответ на главный вопрос";
            text[85] = "Номер";
            text[86] = "Мегазум";
            text[87] = "Тут одиноко";
            text[88] = "Странная комната";
            text[89] = "Ключ тут?";
            text[90] = "Землетрясение";
            text[91] = "Потряси телефон";
            text[92] = "46. Страница 1";
            text[93] = "46. Я вижу ключ";
            text[94] = "Бесплатный сыр";
            text[95] = "Тут одиноко";
            text[96] = "Грязь";
            text[97] = "Тут одиноко";
            text[98] = "Увеличим 2";
            text[99] = "Тут одиноко";
            text[100] = "Новый взгляд 2";
            text[101] = "Просто вид сверху";
            text[102] = "Новое управление";
            text[103] = "Тут одиноко";
            text[104] = "Помощь мертвых";
            text[105] = "И как его достать?!";
            text[106] = "Влево";
            text[107] = "Тут одиноко";
            text[108] = "Шкатулка";
            text[109] = "Это не сложно";
            text[110] = "Не верь";
            text[111] = "Тут одиноко";
            text[112] = "Не спеши";
            text[113] = "Тут одиноко";
            text[114] = "Не та дверь";
            text[115] = "Тут одиноко";
            text[116] = "Смена ролей";
            text[117] = "Тут одиноко";
            text[118] = "Ключ тут";
            text[119] = "Тут одиноко";
            text[120] = "Новые способности";
            text[121] = "Вот и он";
            text[122] = "Постучи откроется";
            text[123] = "Тут одиноко";
            text[124] = "Не остановится";
            text[125] = "Тут одиноко";
            text[126] = " ";
            text[127] = " ";
            text[128] = " ";
            text[129] = " ";

            // Unlike the English block, this one does not assign ids 153 and 154. After switching
            // from English to Russian, those slots keep their English strings. After a first call
            // with a non-zero value, they stay null.
            text[140] = "Лол. Зачем ты перезашел сюда 3 раза?";
            text[141] = "Ну ладно. Проходи";
            text[142] = "Вы подтверждаете,\nчто вы хотите пойти направо?";
            text[143] = "Если вы идете налево, снимается\nгарантия с кнопки «Влево».\nВы согласны?";
            text[144] = "Вы подтверждаете, что\nознакомлены с тем, насколько опасны\nмогут быть прыжки для здоровья?";
            // The text in slot 145 is one string with embedded line breaks, so it is returned as a
            // single getText result.
            text[145] = "Ключевое соглашение:\nВзяв ключ, вы соглашаетесь, что:\n1) Не будете пытаться засунуть его в розетку\n2) Не съедите его\n3) Вы красавчик/красавица\n5) Вы не согласны с пунктом 3.\n6) Вы заметили, что пункта 3 нет \n7) А он есть. Вот пункта 4 нет.\n8) Вы улыбнулись.\n9) Дверь не откроется\n10) Чтобы открыть, просто 2 раза нажмите на нее";
            text[146] = "Я прочитал и согласен";
            text[147] = "46. Совсем рядом";
            text[148] = "46. Попробую еще";
            text[149] = "46. Это было просто";
            text[150] = "46. Вот и дверь";
            text[139] = "46. Вот блин";
            text[151] = "Помнишь 7 уровень?";

            // Ids 160–173 in Russian, with the same gap at 169 as in the English block.
            text[160] = "Чтобы получить подсказку, ты должен\nпосмотреть рекламу. Ты согласен?";
            text[161] = "ПРОПУСТИТЬ\nУРОВЕНЬ";
            text[162] = "КЛЮЧ";
            text[163] = "АБВГДЕ";
            text[164] = "Неплохо начал";
            text[165] = "Два из трех";
            text[166] = "Я тут был?";
            text[167] = "ПАРОЛЬ";
            text[168] = "46. Надо назад";
            text[170] = "ОЧИСТИТЬ";
            text[171] = "Ты уверен что хочшеь сбросить прогресс?";
            text[172] = "Ты прошел\nуровень 13";
            text[173] = "Убрать рекламу";

            // Russian hints for ids 0–63. Together with the two entries below, they are the only
            // hint slots this branch writes outside the 100–116 block.
            helpText[0] = "Ну, можно было и догадаться.\nВозьми ключ и подойди к двери";
            helpText[1] = "Посмотри во второй комнате";
            helpText[2] = "Не зря я купил дом на луне";
            helpText[3] = "Дотолкай ключ до двери";
            helpText[4] = "Ты можешь срезать пальцем веревку";
            helpText[5] = "Нажми на ключ пальцем и веди до двери";
            helpText[6] = "Нажми на окно 4 раза и подойди к нему. Нажми на кнопку";
            helpText[7] = "Просто вид сверху. Ничего такого";
            helpText[8] = "Задержись в начале секунд на 6. Это поможет на 10 уровне";
            helpText[9] = "Гость повторяет твои действия из 9 уровня";
            helpText[10] = "Убери звуки в опциях или в паузе";
            helpText[11] = "Дверь во второй комнате можно переставить пальцем";
            helpText[12] = "Выйди в меню и нажми на кнопку - Donate";
            helpText[14] = "Доберись до правого края";
            helpText[13] = "Из шипов настоящие только первые и последние";
            helpText[15] = "Перезайди в уровень 3 раза";
            helpText[16] = "Используй акселерометр";
            helpText[17] = "Открой клавиатуру. Используй Ц Ф Ы В для передвижения";
            helpText[18] = "Прыгни на сундук с платформы, чтобы удар был сильным";
            helpText[19] = "Открой клавиатуру. Напиши КЛЮЧ";
            helpText[20] = "Не бери ключ";
            helpText[21] = "Выход во второй комнате. Его не видно";
            helpText[22] = "Открой клавиатуру. Введи алфавит: АБВГДЕ";
            helpText[23] = "Во второй комнате ты может создавать блоки нажатием";
            helpText[24] = "Когда ты подойдешь к двери, появится лазер. Спрячься от него во второй комнате";
            helpText[25] = "Ну, просто нажми направо";
            helpText[26] = "Нажми на паузу, когда возьмешь ключ. Нажми Продолжить, когда лазер исчезнет под тобой";
            helpText[27] = "Зайди в опции и поменяй язык";
            helpText[28] = "Умри так, чтобы твое тело оказалось около двери с рисунком";
            helpText[29] = "Это легкий уровень";
            helpText[30] = "Два раза нажми на дверь, читай внимательней";
            helpText[31] = "Нажми на ПРОБЕЛ на клавиатуре\n(космос - (англ) space - пробел)";
            helpText[32] = "Герой отлетает от вашего пальца";
            helpText[33] = "Пусть он поднимет и опустит ключ 4 раза";
            helpText[34] = "Накрой лед своим пальцем и подержи немного";
            helpText[35] = "Выйди в меню. Возьми ключ. Разбей окно";
            helpText[36] = "Надо пройти под первой платформой, над второй и над третьей";
            helpText[37] = "Просто увеличил немного";
            helpText[38] = "Чуть-чуть усложнил";
            helpText[39] = "Переверни телефон";
            helpText[40] = "Открой клавиатуру. Напиши ПАРОЛЬ";
            helpText[41] = "Ты невидимый";
            helpText[42] = "Откройте клавиатуру и введите 42";
            helpText[43] = "Используй два пальца, чтобы отдалить зум";
            helpText[44] = "Я поменял изображения комнат местами. Ключ, кстати, тоже во второй комнате.";
            helpText[45] = "Потряси телефон";
            helpText[46] = "Перелистывай страницы, как картинки. Когда проскочишь ключ, листни назад";
            helpText[47] = "Просто увернись от камня и выходи через дыру, которую он сделал";
            helpText[48] = "Води по экрану пальцем, отчищая грязь";
            helpText[49] = "Наклоном телефона управляй камерой";
            helpText[50] = "Просто вид сверху";
            helpText[51] = "Двигай пальцем по экрану что бы перемещать героя";
            helpText[52] = "Умри во второй комнате. Что бы достать ключ встань на труп";
            helpText[53] = "Не нажимай на другие кнопки. Сразу иди влево";
            helpText[54] = "Это не сложно";
            helpText[55] = "Стрелки работают";
            helpText[56] = "Не нажимай на кнопку более секунды";
            helpText[57] = "Зайди с ключом во вторую дверь";
            helpText[58] = "Теперь ты играешь за ключ";
            helpText[59] = "Ключ спрятан за словом ТУТ";
            helpText[60] = "Во второй комнате можно прыгать в воздухе";
            helpText[61] = "Нажми на вторую дверь";
            helpText[62] = "Легкий уровень";
            helpText[63] = "Сделай прыжок";

            // Hint ids 70 and 71 complete the Russian hint set. Any hint id that neither branch
            // assigns returns null from getHelpText.
            helpText[70] = "Либо у тебя нет интернета." + '\n' + "Либо попробуй завтра";
            helpText[71] = "Не пропускайте рекламу";
        }
    }

    /// <summary>
    /// Returns the text slot as it currently stands. The result depends on which setLang calls have
    /// run so far. Before any call it is null for every id. An id below 0 or above 399 throws
    /// IndexOutOfRangeException because there is no bounds check.
    /// </summary>
    public static string getText(int id)
    {
        // The stored reference is returned directly. Strings are immutable, so the caller cannot
        // change the table through it, but a later setLang call can replace the slot.
        return text[id];
    }

    /// <summary>
    /// Returns the hint slot for id, with the same null and range behavior as getText. Ids outside
    /// 0–63, 70–71 and 100–116 stay null no matter which language is set.
    /// </summary>
    public static string getHelpText(int id)
    {
        // No language fallback is applied here. A slot that only one branch fills returns either
        // that branch's string or null, depending on the history of setLang calls.
        return helpText[id];
    }
}

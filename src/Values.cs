/*
 * Holds one scene-wide set of game tuning values and lookup data, and publishes it through a
 * static instance so other scripts can read it without searching the scene. Most settings are
 * private inspector-serialized fields paired with read-only properties, so their values come from
 * the scene or prefab; PlayerName and SelectedColorIndex read and write PlayerPrefs instead of
 * fields. Awake either claims the instance slot or destroys the duplicate GameObject. It then
 * derives a scale ratio from the assigned CanvasScaler and fills a name array and two color lists
 * from text assets under Resources. The instance, the names and the color lists are null until
 * that Awake has run, so readers must not use them earlier.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Unity component with no per-frame work: everything active happens once in Awake, after which it
/// is a passive store. Properties are plain getters over fields, so reading them is cheap and has
/// no side effects, except PlayerName and SelectedColorIndex, which go to PlayerPrefs on every
/// access. Values entered in the inspector are the real runtime values; the initializers written in
/// code only apply to fields that were never edited there.
/// </summary>
public class Values : MonoBehaviour {

    /// <summary>
    /// Shared handle set by the first Values to run Awake. Static fields last for the whole run,
    /// but the object they point to belongs to its scene. Once that object is destroyed, Unity's
    /// overloaded == reports the reference as null, so a Values in a newly loaded scene passes the
    /// check in Awake and takes over. Scripts that read instance in their own Awake may find it
    /// null, because Unity does not promise an Awake order between different objects.
    /// </summary>
    public static Values instance = null;

    /// <summary>
    /// Public inspector toggle that starts false. This class only stores the flag; its effect lives
    /// in whichever scripts read it through the instance.
    /// </summary>
    public bool debug = false;

    /// <summary>
    /// Must be assigned in the inspector. Awake reads its referenceResolution at once, and a
    /// missing reference throws NullReferenceException there, which also skips the name and color
    /// loading that follows in the same method.
    /// </summary>
    public CanvasScaler canvasScaler;
    /// <summary>
    /// Public Vector2 table that Unity serializes with the component. When the object loads,
    /// serialized data replaces field initializers, so the values saved in the scene or prefab are
    /// what actually runs. Editing this initializer changes an existing object only after its
    /// component is reset or re-added. The field hands out the array itself, so any script that
    /// writes an element changes it for every other reader.
    /// </summary>
    public Vector2 []jsPositions = 
    {
        new Vector2(-0.2257196f,-0.5512587f),
        new Vector2(-0.354212f,-0.6718935f),
        new Vector2(-0.4483295f,-0.757189f),
        new Vector2(-0.4829901f,-0.7799185f),
        new Vector2(-0.5132746f,-0.7915627f),
        new Vector2(-0.4787567f,-0.7734767f),
        new Vector2(-0.4787567f,-0.7734767f),
        new Vector2(-0.4065808f,-0.7062787f),
        new Vector2(-0.3432764f,-0.6576051f),
        new Vector2(-0.1882782f,-0.5517147f),
        new Vector2(-0.0226825f,-0.4048575f),
        new Vector2(0.05758301f,-0.3229779f),
        new Vector2(0.2121777f,-0.1619672f),
        new Vector2(0.3388232f,0.001194f),
        new Vector2(0.4337756f,0.1636191f),
        new Vector2(0.4856531f,0.3269057f),
        new Vector2(0.4856531f,0.3269057f),
        new Vector2(0.5574719f,0.6361099f),
        new Vector2(0.5574719f,0.6361099f),
        new Vector2(0.5587201f,0.8017529f),
        new Vector2(0.5587201f,0.8017529f),
        new Vector2(0.5051711f,0.8630192f),
        new Vector2(0.5051711f,0.8630192f),
        new Vector2(0.3999289f,0.9165462f),
        new Vector2(0.3999289f,0.9165462f),
        new Vector2(0.3393834f,0.940648f),
        new Vector2(0.2122687f,0.8996617f),
        new Vector2(-0.06134766f,0.747773f),
        new Vector2(-0.06134766f,0.747773f),
        new Vector2(-0.2349426f,0.6228077f),
        new Vector2(-0.4471906f,0.4042017f),
        new Vector2(-0.5579492f,0.2311375f),
        new Vector2(-0.5579492f,0.2311375f),
        new Vector2(-0.63073f,0.006537476f),
        new Vector2(-0.6352936f,-0.06052399f),
        new Vector2(-0.5975208f,-0.257099f),
        new Vector2(-0.5744672f,-0.3166986f),
        new Vector2(-0.4718603f,-0.4471776f),
        new Vector2(-0.4718603f,-0.4471776f),
        new Vector2(-0.2872003f,-0.4549855f),
        new Vector2(-0.19604f,-0.4549855f),
        new Vector2(0.07704407f,-0.4462742f),
        new Vector2(0.1547699f,-0.4428566f),
        new Vector2(0.2901855f,-0.428633f),
        new Vector2(0.2901855f,-0.428633f),
        new Vector2(0.4325726f,-0.3841289f),
        new Vector2(0.4651447f,-0.3535028f),
        new Vector2(0.5538129f,-0.2032808f),
        new Vector2(0.5538129f,-0.2032808f),
        new Vector2(0.598786f,0.3349002f),
        new Vector2(0.598786f,0.3349002f),
        new Vector2(0.6084796f,0.6000572f),
        new Vector2(0.5978876f,0.6609952f),
        new Vector2(0.4726483f,0.83502f),
        new Vector2(0.4726483f,0.83502f),
        new Vector2(0.2229956f,0.8510287f),
        new Vector2(0.2229956f,0.8510287f),
        new Vector2(-0.07832153f,0.7748978f),
        new Vector2(-0.1930182f,0.7414444f),
        new Vector2(-0.522862f,0.5252264f),
        new Vector2(-0.6117987f,0.4371397f),
        new Vector2(-0.7694104f,0.2005949f),
        new Vector2(-0.7694104f,0.2005949f),
        new Vector2(-0.7686835f,0.03115677f),
        new Vector2(-0.7314001f,-0.05929474f),
        new Vector2(-0.6772955f,-0.1404678f),
        new Vector2(-0.6423193f,-0.1716798f),
        new Vector2(-0.5558624f,-0.2442679f),
        new Vector2(-0.5089405f,-0.2778613f),
        new Vector2(-0.3657812f,-0.3653717f),
        new Vector2(-0.3160126f,-0.3913088f),
        new Vector2(-0.2143054f,-0.4250917f),
        new Vector2(-0.09273743f,-0.3899764f),
        new Vector2(-0.01295715f,-0.3432211f),
        new Vector2(0.1617249f,-0.2047952f),
        new Vector2(0.3500183f,0.08404953f),
        new Vector2(0.3500183f,0.08404953f),
        new Vector2(0.3900189f,0.2369276f),
        new Vector2(0.3756274f,0.3321417f),
        new Vector2(0.3429553f,0.358911f),
        new Vector2(0.1943195f,0.3369849f),
        new Vector2(0.106123f,0.2951559f),
        new Vector2(-0.07722656f,0.1803694f),
        new Vector2(-0.2463391f,0.05939591f),
        new Vector2(-0.3557336f,-0.06370132f),
        new Vector2(-0.3859332f,-0.1243565f),
        new Vector2(-0.380011f,-0.2475259f),
        new Vector2(-0.2601941f,-0.3516866f),
        new Vector2(-0.2601941f,-0.3516866f),
        new Vector2(-0.08528259f,-0.2834537f),
        new Vector2(-0.08528259f,-0.2834537f),
        new Vector2(0.1152057f,-0.08414047f),
        new Vector2(0.1798572f,-0.01538849f),
        new Vector2(0.2362677f,0.04829666f),
        new Vector2(0.274704f,0.1117134f),
        new Vector2(0.2194428f,0.2025507f),
        new Vector2(0.2194428f,0.2025507f),
        new Vector2(0.1679291f,0.1706146f),
        new Vector2(0.1081934f,0.1211925f),
        new Vector2(-0.0495282f,-0.04329239f),
        new Vector2(-0.09616394f,-0.1536391f),
        new Vector2(-0.06388184f,-0.2089624f),
        new Vector2(-0.06388184f,-0.2089624f),
        new Vector2(0.06031189f,-0.09358993f),
        new Vector2(0.06031189f,-0.09358993f),
        new Vector2(0.2378742f,0.1181053f),
        new Vector2(0.2753619f,0.1852943f),
        new Vector2(0.2814307f,0.288941f),
        new Vector2(0.2814307f,0.288941f),
        new Vector2(0.1889069f,0.2475798f),
        new Vector2(0.1421045f,0.1998882f),
        new Vector2(0.01394592f,0.03557556f),
        new Vector2(0.01394592f,0.03557556f),
        new Vector2(-0.0517334f,-0.1115648f),
        new Vector2(-0.04917664f,-0.1435277f),
        new Vector2(-0.03187195f,-0.2112862f),
        new Vector2(-0.03187195f,-0.2112862f),
        new Vector2(-0.00505188f,-0.2372279f),
        new Vector2(-0.00505188f,-0.2372279f),
        new Vector2(0.02181396f,-0.22983f),
        new Vector2(0.07100891f,-0.1822662f),
        new Vector2(0.1731256f,-0.001409149f),
        new Vector2(0.1731256f,-0.001409149f),
        new Vector2(0.2045197f,0.1272992f),
        new Vector2(0.2020361f,0.2126946f),
        new Vector2(0.09770386f,0.227399f),
        new Vector2(0.09770386f,0.227399f),
        new Vector2(-0.1677704f,0.01046127f),
        new Vector2(-0.1677704f,0.01046127f),
        new Vector2(-0.3828339f,-0.2156007f),
        new Vector2(-0.3828339f,-0.2156007f),
        new Vector2(-0.4721613f,-0.3322594f),
        new Vector2(-0.5117133f,-0.4054033f),
        new Vector2(-0.5127704f,-0.4268031f),
        new Vector2(-0.5127704f,-0.4405482f),
        new Vector2(-0.5127704f,-0.4549855f),
        new Vector2(-0.5019959f,-0.4549855f),
        new Vector2(-0.4882123f,-0.4281988f),
        new Vector2(-0.4812079f,-0.4041626f),
        new Vector2(-0.4546423f,-0.3343909f),
        new Vector2(-0.4265546f,-0.2307086f),
        new Vector2(-0.3985535f,-0.04078293f),
        new Vector2(-0.3985535f,-0.04078293f),
        new Vector2(-0.3941766f,0.08752578f),
        new Vector2(-0.3941766f,0.08752578f),
        new Vector2(-0.402879f,0.1686986f),
        new Vector2(-0.402879f,0.1686986f),
        new Vector2(-0.4475372f,0.2563571f),
        new Vector2(-0.4475372f,0.2563571f),
        new Vector2(-0.4615594f,0.2970067f),
        new Vector2(-0.4588641f,0.3384856f),
        new Vector2(-0.4588641f,0.3940848f),
        new Vector2(-0.4588641f,0.3940848f),
        new Vector2(-0.4588641f,0.4341232f),
        new Vector2(-0.4588641f,0.4474028f),
        new Vector2(-0.4588641f,0.4744597f),
        new Vector2(-0.4588641f,0.4799805f),
        new Vector2(-0.4588641f,0.4941904f),
        new Vector2(-0.4678748f,0.5168871f),
        new Vector2(-0.4696454f,0.5441031f),
        new Vector2(-0.475036f,0.5611589f),
        new Vector2(-0.4819373f,0.6221877f),
        new Vector2(-0.4819373f,0.6221877f),
        new Vector2(-0.483122f,0.676881f),
        new Vector2(-0.483122f,0.676881f),
        new Vector2(-0.4885126f,0.7448965f),
        new Vector2(-0.4885126f,0.7448965f),
        new Vector2(-0.4885126f,0.7719952f),
        new Vector2(-0.4885126f,0.7859936f),
        new Vector2(-0.4885126f,0.7866626f),
        new Vector2(-0.4885126f,0.7787123f),
        new Vector2(-0.4885126f,0.7713516f),
        new Vector2(-0.483122f,0.7616926f),
        new Vector2(-0.483122f,0.7586632f),
        new Vector2(-0.476283f,0.74986f),
        new Vector2(-0.4662372f,0.7351635f),
        new Vector2(-0.4662372f,0.7351635f),
        new Vector2(-0.4425006f,0.7115021f),
        new Vector2(-0.4425006f,0.7115021f),
        new Vector2(-0.431911f,0.7093895f),
        new Vector2(-0.431911f,0.7093895f),
        new Vector2(-0.410874f,0.7007358f),
        new Vector2(-0.410874f,0.7007358f),
        new Vector2(-0.3821265f,0.6549878f),
        new Vector2(-0.3821265f,0.6549878f),
        new Vector2(-0.3753094f,0.4879297f),
        new Vector2(-0.3780316f,0.3960002f),
        new Vector2(-0.4062701f,0.05401001f),
        new Vector2(-0.4062701f,0.05401001f),
        new Vector2(-0.4361401f,-0.2838995f),
        new Vector2(-0.4361401f,-0.2838995f),
        new Vector2(-0.4619177f,-0.4927436f),
        new Vector2(-0.5043781f,-0.6853005f),
        new Vector2(-0.5268564f,-0.8499542f),
        new Vector2(-0.5268564f,-0.8499542f),
        new Vector2(-0.4788747f,-0.8778833f),
        new Vector2(-0.4788747f,-0.8778833f),
        new Vector2(-0.4543848f,-0.8908055f),
        new Vector2(-0.4395657f,-0.8982103f),
        new Vector2(-0.3947798f,-0.9187758f),
        new Vector2(-0.3947798f,-0.9187758f),
        new Vector2(-0.2932092f,-0.9320753f),
        new Vector2(-0.2932092f,-0.9320753f),
        new Vector2(-0.1171216f,-0.8007908f),
        new Vector2(-0.1171216f,-0.8007908f),
        new Vector2(0.08994751f,-0.3993379f),
        new Vector2(0.08994751f,-0.3993379f),
        new Vector2(0.1947491f,0.0134935f),
        new Vector2(0.1947491f,0.0134935f),
        new Vector2(0.2221167f,0.2772902f),
        new Vector2(0.2007861f,0.5152316f),
        new Vector2(0.06806946f,0.742744f),
        new Vector2(0.06806946f,0.742744f),
        new Vector2(-0.1349774f,0.7096556f),
        new Vector2(-0.1349774f,0.7096556f),
        new Vector2(-0.333634f,0.5760801f),
        new Vector2(-0.5532001f,0.3940379f),
        new Vector2(-0.6605633f,0.2953694f),
        new Vector2(-0.8542975f,0.09725937f),
        new Vector2(-0.9876361f,-0.1567645f),
        new Vector2(-0.9774631f,-0.2111067f),
        new Vector2(-0.9487085f,-0.3161523f),
        new Vector2(-0.9487085f,-0.3161523f),
        new Vector2(-0.881377f,-0.3766788f),
        new Vector2(-0.881377f,-0.3766788f),
        new Vector2(-0.8198847f,-0.4080502f),
        new Vector2(-0.7662872f,-0.4351876f),
        new Vector2(-0.7454352f,-0.4416543f),
        new Vector2(-0.7131732f,-0.4544512f),
        new Vector2(-0.7068329f,-0.4640822f),
        new Vector2(-0.7068329f,-0.4640822f),
        new Vector2(-0.7068329f,-0.4640822f),
        new Vector2(-0.7068329f,-0.4640822f),
        new Vector2(-0.7068329f,-0.4640822f),
        new Vector2(-0.7068329f,-0.4640822f),
        new Vector2(-0.7068329f,-0.4640822f),
        new Vector2(-0.7068329f,-0.4640822f),
        new Vector2(-0.6437677f,-0.3539439f),
        new Vector2(-0.6437677f,-0.3539439f),
        new Vector2(-0.5325623f,-0.153228f),
        new Vector2(-0.5325623f,-0.153228f),
        new Vector2(-0.4665143f,0.03622406f),
        new Vector2(-0.3995672f,0.2302977f),
        new Vector2(-0.2822736f,0.4665141f),
        new Vector2(-0.2822736f,0.4665141f),
        new Vector2(-0.2009473f,0.6145447f),
        new Vector2(-0.1446796f,0.7683931f),
        new Vector2(-0.1352771f,0.8376616f),
        new Vector2(-0.1625342f,0.9346769f),
        new Vector2(-0.2694717f,0.9630083f),
        new Vector2(-0.2694717f,0.9630083f),
        new Vector2(-0.5256659f,0.8404961f),
        new Vector2(-0.5256659f,0.8404961f),
        new Vector2(-0.7439258f,0.5896435f),
        new Vector2(-0.7439258f,0.5896435f),
        new Vector2(-0.859599f,0.4042224f),
        new Vector2(-0.8988416f,0.2550261f),
        new Vector2(-0.8893335f,0.1253272f),
        new Vector2(-0.8847235f,0.07488602f),
        new Vector2(-0.8847235f,0.005245971f),
        new Vector2(-0.8847235f,-0.03417359f),
        new Vector2(-0.8793329f,-0.08354828f),
        new Vector2(-0.8793329f,-0.08354828f),
        new Vector2(-0.8824762f,-0.1210605f),
        new Vector2(-0.8824762f,-0.1210605f),
        new Vector2(-0.8967206f,-0.1421019f),
        new Vector2(-0.9212579f,-0.1571524f),
        new Vector2(-0.9629986f,-0.1623756f),
        new Vector2(-0.9851727f,-0.1623756f),
        new Vector2(-0.988003f,-0.1544349f),
        new Vector2(-0.9883682f,-0.152079f),
        new Vector2(-0.9876322f,-0.1567897f),
        new Vector2(-0.9870485f,-0.1604222f),
        new Vector2(-0.9854282f,-0.1700922f),
        new Vector2(-0.9831541f,-0.182778f),
        new Vector2(-0.9826974f,-0.1852182f),
        new Vector2(-0.9826974f,-0.1852182f),
        new Vector2(-0.9830216f,-0.1834908f),
        new Vector2(-0.9830216f,-0.1834908f),
        new Vector2(-0.9830216f,-0.1834908f),
        new Vector2(-0.9849197f,-0.1730112f),
        new Vector2(-0.9868832f,-0.1614361f),
        new Vector2(-0.9877803f,-0.1558529f),
        new Vector2(-0.9904703f,-0.1377267f),
        new Vector2(-0.9913489f,-0.1312529f),
        new Vector2(-0.9952621f,-0.09722855f),
        new Vector2(-0.9952621f,-0.09722855f),
        new Vector2(-0.9979764f,-0.06358395f),
        new Vector2(-0.9979764f,-0.06358395f),
        new Vector2(-0.9994085f,-0.0343895f),
        new Vector2(-0.9999964f,-0.002699356f),
        new Vector2(-0.9996698f,0.02569519f),
        new Vector2(-0.9990631f,0.04327896f),
        new Vector2(-0.9950234f,0.09964268f),
        new Vector2(-0.9950234f,0.09964268f),
        new Vector2(-0.9880188f,0.1543335f),
        new Vector2(-0.9880188f,0.1543335f),
        new Vector2(-0.9732239f,0.2298595f),
        new Vector2(-0.9732239f,0.2298595f),
        new Vector2(-0.9607968f,0.2772534f),
        new Vector2(-0.9607968f,0.2772534f),
        new Vector2(-0.9521924f,0.305499f),
        new Vector2(-0.9420987f,0.335336f),
        new Vector2(-0.9294858f,0.3688577f),
        new Vector2(-0.9212909f,0.3888739f),
        new Vector2(-0.9040775f,0.4273686f),
        new Vector2(-0.8881897f,0.4594769f),
        new Vector2(-0.8801404f,0.4747135f),
        new Vector2(-0.8668407f,0.4985853f),
        new Vector2(-0.8504207f,0.5261033f),
        new Vector2(-0.8504207f,0.5261033f),
        new Vector2(-0.8402961f,0.5421276f),
        new Vector2(-0.8355867f,0.5493587f),
        new Vector2(-0.8197786f,0.5726804f),
        new Vector2(-0.8197786f,0.5726804f),
        new Vector2(-0.8138689f,0.5810487f),
        new Vector2(-0.8121395f,0.5834636f),
        new Vector2(-0.8204811f,0.5716738f),
        new Vector2(-0.8204811f,0.5716738f),
        new Vector2(-0.8480736f,0.5298784f),
        new Vector2(-0.8480736f,0.5298784f),
        new Vector2(-0.8926924f,0.4506663f),
        new Vector2(-0.8926924f,0.4506663f),
        new Vector2(-0.9176311f,0.3974335f),
        new Vector2(-0.9176311f,0.3974335f),
        new Vector2(-0.9265456f,0.3761823f),
        new Vector2(-0.9311133f,0.3647302f),
        new Vector2(-0.9318044f,0.362961f),
        new Vector2(-0.9318044f,0.362961f),
        new Vector2(-0.9316624f,0.3633252f),
        new Vector2(-0.9316107f,0.3634576f),
        new Vector2(-0.931221f,0.3644549f),
        new Vector2(-0.931221f,0.3644549f),
        new Vector2(-0.931221f,0.3644549f),
        new Vector2(-0.9303753f,0.3666083f),
        new Vector2(-0.9286633f,0.3709236f),
        new Vector2(-0.9286633f,0.3709236f),
        new Vector2(-0.9219052f,0.3874155f),
        new Vector2(-0.9219052f,0.3874155f),
        new Vector2(-0.919588f,0.3928843f),
        new Vector2(-0.919588f,0.3928843f),
        new Vector2(-0.8786432f,0.4774791f),
        new Vector2(-0.8786432f,0.4774791f),
        new Vector2(-0.4500061f,0.6869065f),
        new Vector2(-0.4500061f,0.6869065f),
        new Vector2(-0.2209528f,0.8911055f),
        new Vector2(-0.05497681f,0.9984877f),
        new Vector2(0.005334053f,0.9999858f),
        new Vector2(0.06014812f,0.9981896f),
        new Vector2(0.1654106f,0.9862248f),
        new Vector2(0.2088907f,0.977939f),
        new Vector2(0.3885306f,0.9214358f),
        new Vector2(0.3885306f,0.9214358f),
        new Vector2(0.419538f,0.9077377f),
        new Vector2(0.419538f,0.9077377f),
        new Vector2(0.4296403f,0.9030002f),
        new Vector2(0.4296403f,0.9030002f),
        new Vector2(0.1701752f,0.3089566f),
        new Vector2(0.1701752f,0.3089566f),
        new Vector2(0.02149902f,-0.0003620911f),
        new Vector2(-0.1284796f,-0.2740158f),
        new Vector2(-0.3513531f,-0.5945075f),
        new Vector2(-0.3513531f,-0.5945075f),
        new Vector2(-0.6300653f,-0.7059345f),
        new Vector2(-0.6300653f,-0.7059345f),
        new Vector2(-0.8082978f,-0.5887738f),
        new Vector2(-0.9231167f,-0.3845195f),
        new Vector2(-0.9968387f,-0.07945099f),
        new Vector2(-0.9968387f,-0.07945099f),
        new Vector2(-0.9885103f,0.1511539f),
        new Vector2(-0.9269921f,0.3750811f),
        new Vector2(-0.8745993f,0.4848465f),
        new Vector2(-0.7559299f,0.6546525f),
        new Vector2(-0.5756018f,0.8177301f),
        new Vector2(-0.5201604f,0.8540686f),
        new Vector2(-0.4299687f,0.9028438f),
        new Vector2(-0.3562303f,0.9343982f),
        new Vector2(-0.292334f,0.9563162f),
        new Vector2(-0.258252f,0.9660776f),
        new Vector2(-0.1887244f,0.98203f),
        new Vector2(-0.06693077f,0.9977576f),
        new Vector2(-0.02617874f,0.9996573f),
        new Vector2(0.02185608f,0.8073596f),
        new Vector2(0.02185608f,0.8073596f),
        new Vector2(-0.1384192f,0.1396901f),
        new Vector2(-0.1384192f,0.1396901f),
        new Vector2(-0.2344739f,-0.04693466f),
        new Vector2(-0.3441302f,-0.1569661f),
        new Vector2(-0.4143848f,-0.1623756f),
        new Vector2(-0.5889221f,0.0389035f),
        new Vector2(-0.6560449f,0.4403215f),
        new Vector2(-0.6560449f,0.4403215f),
        new Vector2(-0.6556219f,0.5714415f),
        new Vector2(-0.6519775f,0.5636719f),
        new Vector2(-0.6422699f,0.5160257f),
        new Vector2(-0.6310486f,0.3758638f),
        new Vector2(-0.6020374f,0.2062483f),
        new Vector2(-0.5895502f,0.1264601f),
        new Vector2(-0.5613495f,-0.04519806f),
        new Vector2(-0.5330157f,-0.198624f),
        new Vector2(-0.4931317f,-0.4170863f),
        new Vector2(-0.4931317f,-0.4170863f),
        new Vector2(-0.4570343f,-0.5022909f),
        new Vector2(-0.447384f,-0.4698355f),
        new Vector2(-0.399599f,-0.0220047f),
        new Vector2(-0.399599f,-0.0220047f),
        new Vector2(-0.3457434f,0.5669739f),
        new Vector2(-0.3457434f,0.5669739f),
        new Vector2(-0.2881262f,0.8720632f),
        new Vector2(-0.2881262f,0.8720632f),
        new Vector2(-0.263454f,0.8761619f),
        new Vector2(-0.263454f,0.8761619f),
        new Vector2(-0.2883734f,0.7242209f),
        new Vector2(-0.38284f,0.4141071f),
        new Vector2(-0.5073798f,0.02486435f),
        new Vector2(-0.5073798f,0.02486435f),
        new Vector2(-0.5450287f,-0.1688591f),
        new Vector2(-0.5730627f,-0.3410512f),
        new Vector2(-0.5860492f,-0.417495f),
        new Vector2(-0.6151922f,-0.5307912f),
        new Vector2(-0.6205829f,-0.623292f),
        new Vector2(-0.6205829f,-0.623292f),
        new Vector2(-0.6205829f,-0.6626931f),
        new Vector2(-0.6205829f,-0.6626931f),
        new Vector2(-0.6205829f,-0.6131804f),
        new Vector2(-0.6092011f,-0.3713683f),
        new Vector2(-0.5701129f,0.1311436f),
        new Vector2(-0.5701129f,0.1311436f),
        new Vector2(-0.5326623f,0.4979228f),
        new Vector2(-0.5326623f,0.4979228f),
        new Vector2(-0.5106823f,0.6510102f),
        new Vector2(-0.4888202f,0.6795857f),
        new Vector2(-0.4620758f,0.5834666f),
        new Vector2(-0.4620758f,0.5834666f),
        new Vector2(-0.4364209f,0.3923081f),
        new Vector2(-0.4364209f,0.3923081f),
        new Vector2(-0.4226825f,0.2452513f),
        new Vector2(-0.4368323f,0.07638275f),
        new Vector2(-0.4491724f,-0.009227753f),
        new Vector2(-0.4704925f,-0.187581f),
        new Vector2(-0.4967737f,-0.4260451f),
        new Vector2(-0.4967737f,-0.4260451f),
        new Vector2(-0.5019891f,-0.5110817f),
        new Vector2(-0.5019891f,-0.5110817f),
        new Vector2(-0.4586383f,-0.341613f),
        new Vector2(-0.4586383f,-0.341613f),
        new Vector2(-0.416217f,-0.09964432f),
        new Vector2(-0.3919623f,0.1824327f),
        new Vector2(-0.3841711f,0.3140321f),
        new Vector2(-0.3807001f,0.5364339f),
        new Vector2(-0.3807001f,0.7715514f),
        new Vector2(-0.3807001f,0.7715514f),
        new Vector2(-0.3807001f,0.8416424f),
        new Vector2(-0.3807001f,0.8428075f),
        new Vector2(-0.3807001f,0.7859906f),
        new Vector2(-0.3807001f,0.6704506f),
        new Vector2(-0.3807001f,0.5987836f),
        new Vector2(-0.3807001f,0.4396022f),
        new Vector2(-0.3726141f,0.2358759f),
        new Vector2(-0.3726141f,0.2358759f),
        new Vector2(-0.3726141f,0.191595f),
        new Vector2(-0.3985333f,0.2343274f),
        new Vector2(-0.4258325f,0.2894588f),
        new Vector2(-0.489801f,0.3958484f),
        new Vector2(-0.5165747f,0.4272896f),
        new Vector2(-0.5733917f,0.4199245f),
        new Vector2(-0.6407495f,0.2988295f),
        new Vector2(-0.6802093f,0.2012541f),
        new Vector2(-0.7374597f,0.0030513f),
        new Vector2(-0.7499579f,-0.1343961f),
        new Vector2(-0.737829f,-0.08505386f),
        new Vector2(-0.737829f,-0.08505386f),
        new Vector2(-0.6795361f,0.3185039f),
        new Vector2(-0.6795361f,0.3185039f),
        new Vector2(-0.6139709f,0.4949779f),
        new Vector2(-0.6139709f,0.4949779f),
        new Vector2(-0.5896802f,0.2980606f),
        new Vector2(-0.5896802f,0.2980606f),
        new Vector2(-0.5983081f,0.0393248f),
        new Vector2(-0.6246259f,-0.2177138f),
        new Vector2(-0.6411072f,-0.3437117f),
        new Vector2(-0.6484894f,-0.3518898f),
        new Vector2(-0.6906134f,-0.1026067f),
        new Vector2(-0.7215772f,0.3895113f),
        new Vector2(-0.6803778f,0.5703368f),
        new Vector2(-0.6803778f,0.5703368f),
        new Vector2(-0.6379504f,0.5926487f),
        new Vector2(-0.6060938f,0.5383781f),
        new Vector2(-0.5882391f,0.3368999f),
        new Vector2(-0.5913916f,0.2088487f),
        new Vector2(-0.6305035f,-0.1154504f),
        new Vector2(-0.6305035f,-0.1154504f),
        new Vector2(-0.6422015f,-0.1836012f),
        new Vector2(-0.6421454f,0.05531082f),
        new Vector2(-0.6349292f,0.4278299f),
        new Vector2(-0.6349292f,0.4278299f),
        new Vector2(-0.5944372f,0.3364673f),
        new Vector2(-0.5944372f,0.3364673f),
        new Vector2(-0.5770654f,-0.1554584f),
        new Vector2(-0.5770654f,-0.1554584f),
        new Vector2(-0.5960663f,-0.3159027f),
        new Vector2(-0.608844f,-0.3181984f),
        new Vector2(-0.7025092f,0.2847966f),
        new Vector2(-0.7025092f,0.2847966f),
        new Vector2(-0.6964465f,0.5012602f),
        new Vector2(-0.6964465f,0.5012602f),
        new Vector2(-0.6442407f,0.380332f),
        new Vector2(-0.6102442f,0.1137936f),
        new Vector2(-0.6204712f,-0.1870172f),
        new Vector2(-0.6485223f,-0.3241565f),
        new Vector2(-0.6768701f,-0.205945f),
        new Vector2(-0.6932343f,0.0801709f),
        new Vector2(-0.6758368f,0.6510192f),
        new Vector2(-0.6758368f,0.6510192f),
        new Vector2(-0.6250244f,0.6102403f),
        new Vector2(-0.5853845f,0.4434616f),
        new Vector2(-0.5866443f,-0.02456421f),
        new Vector2(-0.6106507f,-0.127065f),
        new Vector2(-0.6528943f,-0.1016243f),
        new Vector2(-0.6528943f,-0.1016243f),
        new Vector2(-0.690661f,0.4269853f),
        new Vector2(-0.690661f,0.4269853f),
        new Vector2(-0.6414362f,0.4982509f),
        new Vector2(-0.5548273f,0.3780698f),
        new Vector2(-0.5150049f,0.2653005f),
        new Vector2(-0.4719592f,0.150256f),
        new Vector2(-0.3446942f,-0.07888474f),
        new Vector2(-0.2193994f,-0.0949971f),
        new Vector2(-0.1423395f,-0.06999496f),
        new Vector2(0.01685852f,0.01197739f),
        new Vector2(0.09741638f,0.03745392f),
        new Vector2(0.2158576f,0.04988022f),
        new Vector2(0.2284406f,0.05328934f),
        new Vector2(0.2108051f,0.05839615f),
        new Vector2(-0.05795776f,0.08316147f),
        new Vector2(-0.3690063f,-0.02168884f),
        new Vector2(-0.4841766f,-0.07890106f),
        new Vector2(-0.6172357f,-0.1430052f),
        new Vector2(-0.5329718f,-0.1411501f),
        new Vector2(-0.5329718f,-0.1411501f),
        new Vector2(-0.3391791f,-0.1345207f),
        new Vector2(-0.2188904f,-0.1140059f),
        new Vector2(0.02690063f,-0.065186f),
        new Vector2(0.1793665f,-0.0169809f),
        new Vector2(0.2079132f,0.02153732f),
        new Vector2(0.1479797f,0.1183862f),
        new Vector2(-0.02490967f,0.1855696f),
        new Vector2(-0.2688446f,0.1908787f),
        new Vector2(-0.4785541f,0.1509972f),
        new Vector2(-0.4785541f,0.1509972f),
        new Vector2(-0.3409326f,0.09787948f),
        new Vector2(-0.3409326f,0.09787948f),
        new Vector2(-0.08214051f,0.04690582f),
        new Vector2(-0.08214051f,0.04690582f),
        new Vector2(-0.03566223f,0.1084279f),
        new Vector2(-0.03566223f,0.1084279f),
        new Vector2(-0.1937659f,0.1631947f),
        new Vector2(-0.412414f,0.1751727f),
        new Vector2(-0.7629926f,0.1670572f),
        new Vector2(-0.7629926f,0.1670572f),
        new Vector2(-0.86297f,0.1279189f),
        new Vector2(-0.86297f,0.1279189f),
        new Vector2(-0.596521f,0.01196426f),
        new Vector2(-0.596521f,0.01196426f),
        new Vector2(-0.3746899f,-0.04122879f),
        new Vector2(-0.2609344f,-0.06193207f),
        new Vector2(-0.05018127f,0.0146106f),
        new Vector2(-0.05018127f,0.0146106f),
        new Vector2(-0.1695361f,0.1375005f),
        new Vector2(-0.2662866f,0.1669405f),
        new Vector2(-0.7557349f,0.2212921f),
        new Vector2(-0.8721686f,0.2399411f),
        new Vector2(-0.9658006f,0.2592859f),
        new Vector2(-0.9658006f,0.2592859f),
        new Vector2(-0.9618376f,0.2736213f),
        new Vector2(-0.8573028f,0.2667505f),
        new Vector2(-0.4723334f,0.234846f),
        new Vector2(-0.4723334f,0.234846f),
        new Vector2(-0.1906775f,0.2492729f),
        new Vector2(-0.05727173f,0.2632599f),
        new Vector2(0.1186749f,0.2829651f),
        new Vector2(0.1556671f,0.3091356f),
        new Vector2(0.06853821f,0.3182347f),
        new Vector2(-0.1237555f,0.2426741f),
        new Vector2(-0.3065668f,0.1211462f),
        new Vector2(-0.7211517f,-0.2490826f),
        new Vector2(-0.77888f,-0.3098608f),
        new Vector2(-0.8219391f,-0.3641983f),
        new Vector2(-0.8148627f,-0.3822121f),
        new Vector2(-0.8148627f,-0.3822121f),
        new Vector2(-0.6059693f,-0.3033516f),
        new Vector2(-0.6059693f,-0.3033516f),
        new Vector2(-0.2849524f,-0.2106708f),
        new Vector2(-0.2849524f,-0.2106708f),
        new Vector2(-0.133753f,-0.1477889f),
        new Vector2(-0.133753f,-0.1477889f),
        new Vector2(-0.1006348f,-0.1738075f),
        new Vector2(-0.1006348f,-0.1738075f),
        new Vector2(-0.09230164f,-0.1957301f),
        new Vector2(-0.09230164f,-0.1957301f),
        new Vector2(-0.1132385f,-0.1957301f),
        new Vector2(-0.1132385f,-0.1957301f),
        new Vector2(-0.1364905f,-0.187252f),
        new Vector2(-0.1364905f,-0.187252f),
        new Vector2(-0.1564923f,-0.1749242f),
        new Vector2(-0.1564923f,-0.1749242f),
        new Vector2(-0.1732263f,-0.1745045f),
        new Vector2(-0.1897821f,-0.1745045f),
        new Vector2(-0.2363049f,-0.1876289f),
        new Vector2(-0.2575513f,-0.1947989f),
        new Vector2(-0.3082617f,-0.2101865f),
        new Vector2(-0.3344208f,-0.2191005f),
        new Vector2(-0.4237714f,-0.2351491f),
        new Vector2(-0.4237714f,-0.2351491f),
        new Vector2(-0.4487219f,-0.2014514f),
        new Vector2(-0.4237292f,-0.1526683f),
        new Vector2(-0.2513525f,0.1240332f),
        new Vector2(-0.1828748f,0.2445306f),
        new Vector2(-0.114798f,0.3844877f),
        new Vector2(0.01628784f,0.6456714f),
        new Vector2(0.2101587f,0.936331f),
        new Vector2(0.2555206f,0.9668036f),
        new Vector2(0.3212117f,0.9470074f),
        new Vector2(0.3212117f,0.9470074f),
        new Vector2(0.3631822f,0.9317181f),
        new Vector2(0.4019702f,0.8966331f),
        new Vector2(0.3996979f,0.7135081f),
        new Vector2(0.3996979f,0.7135081f),
        new Vector2(0.3709442f,0.5408652f),
        new Vector2(0.3309424f,0.3660271f),
        new Vector2(0.2799121f,0.1193538f),
        new Vector2(0.2799121f,0.1193538f),
        new Vector2(0.189967f,-0.1636612f),
        new Vector2(0.189967f,-0.1636612f),
        new Vector2(0.08942261f,-0.3594826f),
        new Vector2(-0.02594543f,-0.5025831f),
        new Vector2(-0.1773328f,-0.5135181f),
        new Vector2(-0.1773328f,-0.5135181f),
        new Vector2(-0.2699133f,-0.2275453f),
        new Vector2(-0.2843707f,-0.07827774f),
        new Vector2(-0.2729388f,0.07504456f),
        new Vector2(-0.2047961f,0.3598042f),
        new Vector2(-0.06595215f,0.7429017f),
        new Vector2(-0.06595215f,0.7429017f),
        new Vector2(0.03325989f,0.8976457f),
        new Vector2(0.1327881f,0.9566667f),
        new Vector2(0.1782568f,0.9798357f),
        new Vector2(0.2589305f,0.9658958f),
        new Vector2(0.3569387f,0.9341278f),
        new Vector2(0.3569387f,0.9341278f),
        new Vector2(0.4504817f,0.8927857f),
        new Vector2(0.4504817f,0.8927857f),
        new Vector2(0.5643456f,0.8255386f),
        new Vector2(0.5643456f,0.8255386f),
        new Vector2(0.6359507f,0.7717297f),
        new Vector2(0.6359507f,0.7717297f),
        new Vector2(0.6566195f,0.7542221f),
        new Vector2(0.6834006f,0.7300435f),
        new Vector2(0.6974949f,0.7165897f),
        new Vector2(0.6942779f,0.6391103f),
        new Vector2(0.6779151f,0.5927684f),
        new Vector2(0.6577386f,0.5320565f),
        new Vector2(0.5728064f,0.3291132f),
        new Vector2(0.4953247f,0.1958427f),
        new Vector2(0.4572736f,0.1365649f),
        new Vector2(0.3838776f,0.02689789f),
        new Vector2(0.2681793f,-0.1328304f),
        new Vector2(0.2681793f,-0.1328304f),
        new Vector2(0.1414777f,-0.2451413f),
        new Vector2(0.1414777f,-0.2451413f),
        new Vector2(0.08353332f,-0.2808501f),
        new Vector2(0.03962341f,-0.30312f),
        new Vector2(-0.003284912f,-0.3048903f),
        new Vector2(-0.003284912f,-0.3048903f),
        new Vector2(-0.01667114f,-0.3048903f),
        new Vector2(-0.01413757f,-0.3048903f),
        new Vector2(-0.01413757f,-0.3048903f),
        new Vector2(-0.01413757f,-0.2957936f),
        new Vector2(-0.01413757f,-0.2919227f),
        new Vector2(-0.01413757f,-0.2912453f),
        new Vector2(-0.01413757f,-0.2866969f),
        new Vector2(-0.01413757f,-0.2814831f),
        new Vector2(-0.01413757f,-0.2791164f),
        new Vector2(-0.01413757f,-0.2791164f),
        new Vector2(-0.02905029f,-0.274568f),
        new Vector2(-0.02905029f,-0.274568f),
        new Vector2(-0.04176819f,-0.274568f),
        new Vector2(-0.05154419f,-0.274568f),
        new Vector2(-0.06160889f,-0.2791164f),
        new Vector2(-0.0788739f,-0.2791164f),
        new Vector2(-0.1178033f,-0.2575997f),
        new Vector2(-0.1178033f,-0.2575997f),
        new Vector2(-0.1421649f,-0.1919398f),
        new Vector2(-0.1464362f,-0.1333911f),
        new Vector2(-0.1004858f,0.2057094f),
        new Vector2(-0.1004858f,0.2057094f),
        new Vector2(0.0215448f,0.5899463f),
        new Vector2(0.0215448f,0.5899463f),
        new Vector2(0.2017889f,0.8570946f),
        new Vector2(0.2017889f,0.8570946f),
        new Vector2(0.3159705f,0.8036449f),
        new Vector2(0.3159705f,0.8036449f),
        new Vector2(0.3681848f,0.6992749f),
        new Vector2(0.4033185f,0.5666959f),
        new Vector2(0.3927557f,0.3331777f),
        new Vector2(0.3842786f,0.2676494f),
        new Vector2(0.372085f,0.1651105f),
        new Vector2(0.3712921f,0.1072986f),
        new Vector2(0.3712921f,0.1072986f),
        new Vector2(0.3771527f,0.1086475f),
        new Vector2(0.391366f,0.113557f),
        new Vector2(0.3963519f,0.113557f),
        new Vector2(0.4009405f,0.113557f),
        new Vector2(0.4090265f,0.1009161f),
        new Vector2(0.4090265f,0.1009161f),
        new Vector2(0.4144171f,0.09687973f),
        new Vector2(0.4144171f,0.09687973f),
        new Vector2(0.4144171f,0.09687973f),
        new Vector2(0.4144171f,0.09233139f),
        new Vector2(0.4144171f,0.08323471f),
        new Vector2(0.4144171f,0.08323471f),
        new Vector2(0.4144171f,0.08323471f),
        new Vector2(0.4144171f,0.08323471f),
        new Vector2(0.4144171f,0.08323471f),
        new Vector2(0.4144171f,0.08323471f),
        new Vector2(0.4144171f,0.08323471f),
        new Vector2(0.4144171f,0.08323471f),
        new Vector2(0.4144171f,0.08323471f),
        new Vector2(0.4144171f,0.08323471f),
        new Vector2(0.4144171f,0.08323471f),
        new Vector2(0.4144171f,0.08323471f),
        new Vector2(0.4144171f,0.08323471f),
        new Vector2(0.4144171f,0.08323471f),
        new Vector2(0.4144171f,0.08323471f),
        new Vector2(0.4144171f,0.08323471f),
        new Vector2(0.4144171f,0.08323471f),
        new Vector2(0.4009405f,0.07565414f),
        new Vector2(0.4009405f,0.07565414f),
        new Vector2(0.3940057f,0.0819397f),
        new Vector2(0.3683398f,0.109899f),
        new Vector2(0.3079956f,0.1920856f),
        new Vector2(0.3079956f,0.1920856f),
        new Vector2(0.1688257f,0.3560551f),
        new Vector2(0.1308679f,0.4301268f),
        new Vector2(0.07791199f,0.6275578f),
        new Vector2(0.07791199f,0.6275578f),
        new Vector2(0.1609015f,0.7781535f),
        new Vector2(0.1937537f,0.8168864f),
        new Vector2(0.2913873f,0.8898345f),
        new Vector2(0.2913873f,0.8898345f),
        new Vector2(0.3371234f,0.8822264f),
        new Vector2(0.3371234f,0.8822264f),
        new Vector2(0.3530926f,0.8776781f),
        new Vector2(0.3674738f,0.8776781f),
        new Vector2(0.3712921f,0.8776781f),
        new Vector2(0.3712921f,0.8776781f),
        new Vector2(0.3712921f,0.8776781f),
        new Vector2(0.3712921f,0.8776781f),
        new Vector2(0.3712921f,0.8776781f),
        new Vector2(0.3712921f,0.8776781f),
        new Vector2(0.3712921f,0.8776781f),
        new Vector2(0.3712921f,0.8776781f),
        new Vector2(0.3712921f,0.8776781f),
        new Vector2(0.3712921f,0.8776781f),
        new Vector2(0.3712921f,0.8655491f),
        new Vector2(0.3712921f,0.8655491f),
        new Vector2(0.3712921f,0.8655491f),
        new Vector2(0.374057f,0.8610008f),
        new Vector2(0.3739874f,0.8610008f),
        new Vector2(0.3793781f,0.8564525f),
        new Vector2(0.3793781f,0.8519042f),
        new Vector2(0.3793781f,0.8428075f),
        new Vector2(0.3793781f,0.8402203f),
        new Vector2(0.3793781f,0.8361421f),
        new Vector2(0.3793781f,0.8294631f),
        new Vector2(0.3793781f,0.8152124f),
        new Vector2(0.3547369f,0.7492453f),
        new Vector2(0.2885077f,0.6217375f),
        new Vector2(0.1565894f,0.3995888f),
        new Vector2(0.1565894f,0.3995888f),
        new Vector2(0.04920349f,0.2117274f),
        new Vector2(0.04920349f,0.2117274f),
        new Vector2(-0.02518005f,0.1176653f),
        new Vector2(-0.02518005f,0.1176653f),
        new Vector2(-0.03591675f,0.03550613f),
        new Vector2(-0.03570007f,0.008804627f),
        new Vector2(-0.03570007f,-0.09271973f),
        new Vector2(-0.03570007f,-0.09271973f),
        new Vector2(-0.000211792f,-0.1751794f),
        new Vector2(0.0225647f,-0.1927196f),
        new Vector2(0.1371088f,-0.1823137f),
        new Vector2(0.1371088f,-0.1823137f),
        new Vector2(0.2607483f,-0.1588449f),
        new Vector2(0.3787848f,-0.1311574f),
        new Vector2(0.4308344f,-0.1168233f),
        new Vector2(0.5690198f,-0.05672104f),
        new Vector2(0.6377606f,-0.03206726f),
        new Vector2(0.6650421f,-0.02636825f),
        new Vector2(0.7212384f,-0.0004016113f),
        new Vector2(0.7212384f,-0.0004016113f),
        new Vector2(0.724378f,0.01046127f),
        new Vector2(0.724378f,0.01046127f),
        new Vector2(0.7277808f,0.01955795f),
        new Vector2(0.7277808f,0.01955795f),
        new Vector2(0.7347082f,0.02840134f),
        new Vector2(0.732464f,0.03853989f),
        new Vector2(0.732464f,0.07288986f),
        new Vector2(0.732464f,0.07288986f),
        new Vector2(0.732464f,0.1101276f),
        new Vector2(0.732464f,0.1101276f),
        new Vector2(0.732464f,0.1370955f),
        new Vector2(0.7238892f,0.1682696f),
        new Vector2(0.7109015f,0.1996544f),
        new Vector2(0.7109015f,0.1996544f),
        new Vector2(0.7055109f,0.2090721f),
        new Vector2(0.7055109f,0.2090721f),
        new Vector2(0.7055109f,0.1966245f),
        new Vector2(0.7055109f,0.1884729f),
        new Vector2(0.7055109f,0.1677933f),
        new Vector2(0.7055109f,0.1677933f),
        new Vector2(0.7055109f,0.1416063f),
        new Vector2(0.7032721f,0.118876f),
        new Vector2(0.6861243f,0.08961883f),
        new Vector2(0.6738366f,0.06881683f),
        new Vector2(0.6519354f,0.04190262f),
        new Vector2(0.6360083f,0.02762436f),
        new Vector2(0.6147369f,0.001672058f),
        new Vector2(0.6081458f,-0.01189087f),
        new Vector2(0.5872821f,-0.03592239f),
        new Vector2(0.5790985f,-0.04313492f),
        new Vector2(0.5651355f,-0.06268127f),
        new Vector2(0.5651355f,-0.06268127f),
        new Vector2(0.5511743f,-0.07259644f),
        new Vector2(0.5284973f,-0.08695801f),
        new Vector2(0.4800183f,-0.09323563f),
        new Vector2(0.468288f,-0.09263443f),
        new Vector2(0.455769f,-0.09263443f),
        new Vector2(0.4277881f,-0.09263443f),
        new Vector2(0.3726123f,-0.09263443f),
        new Vector2(0.3726123f,-0.09263443f),
        new Vector2(0.2406604f,-0.1401051f),
        new Vector2(0.2406604f,-0.1401051f),
        new Vector2(0.07832031f,-0.1487306f),
        new Vector2(0.07832031f,-0.1487306f),
        new Vector2(-0.1569556f,-0.177132f),
        new Vector2(-0.1569556f,-0.177132f),
        new Vector2(-0.4467322f,-0.2399812f),
        new Vector2(-0.4467322f,-0.2399812f),
        new Vector2(-0.5107837f,-0.2532683f),
        new Vector2(-0.6329077f,-0.2924535f),
        new Vector2(-0.6329077f,-0.2924535f),
        new Vector2(-0.6889282f,-0.3180605f),
        new Vector2(-0.7987995f,-0.3785608f),
        new Vector2(-0.7987995f,-0.3785608f),
        new Vector2(-0.8465875f,-0.4122711f),
        new Vector2(-0.8933471f,-0.445722f),
        new Vector2(-0.886481f,-0.4627651f),
        new Vector2(-0.4732808f,-0.2470644f),
        new Vector2(-0.1175479f,-0.06136291f),
        new Vector2(0.02594177f,0.01354225f),
        new Vector2(0.08800476f,0.04594067f),
        new Vector2(0.07576359f,0.03955048f),
        new Vector2(0.029165f,0.01522484f),
        new Vector2(0.0007143784f,0.0003729248f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(-0.01220032f,0.1459038f),
        new Vector2(-0.06618896f,0.4048712f),
        new Vector2(-0.2337341f,0.7749088f),
        new Vector2(-0.2337341f,0.7749088f),
        new Vector2(-0.2947479f,0.8166384f),
        new Vector2(-0.3494202f,0.8307021f),
        new Vector2(-0.4374475f,0.8397652f),
        new Vector2(-0.4374475f,0.8397652f),
        new Vector2(-0.4813696f,0.8540332f),
        new Vector2(-0.5432241f,0.8395877f),
        new Vector2(-0.5432241f,0.8395877f),
        new Vector2(-0.6108205f,0.7917691f),
        new Vector2(-0.2421346f,0.3138641f),
        new Vector2(-0.07406784f,0.0960096f),
        new Vector2(0.03686355f,-0.04778397f),
        new Vector2(0.05925133f,-0.07680389f),
        new Vector2(0.04866108f,-0.06307632f),
        new Vector2(0.0283403f,-0.03673576f),
        new Vector2(0.001382027f,-0.001791458f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(-0.05369751f,-0.1009679f),
        new Vector2(-0.1757062f,-0.3563818f),
        new Vector2(-0.1757062f,-0.3563818f),
        new Vector2(-0.2078857f,-0.4533125f),
        new Vector2(-0.2616907f,-0.6231192f),
        new Vector2(-0.2616907f,-0.6231192f),
        new Vector2(-0.2865332f,-0.7102125f),
        new Vector2(-0.2972555f,-0.9547978f),
        new Vector2(-0.2972555f,-0.9547978f),
        new Vector2(-0.274089f,-0.9617043f),
        new Vector2(-0.2365718f,-0.9716139f),
        new Vector2(-0.2365718f,-0.9716139f),
        new Vector2(-0.2215298f,-0.9751537f),
        new Vector2(-0.2086011f,-0.9780008f),
        new Vector2(-0.1874407f,-0.982276f),
        new Vector2(-0.1874407f,-0.982276f),
        new Vector2(-0.1877808f,-0.982211f),
        new Vector2(-0.07539215f,-0.394348f),
        new Vector2(-0.01779797f,-0.09309456f),
        new Vector2(0.01495674f,0.07823303f),
        new Vector2(0.01867981f,0.09770721f),
        new Vector2(0.01158211f,0.06058155f),
        new Vector2(0.0049226f,0.02574829f),
        new Vector2(0,0),
        new Vector2(-0.06008667f,0.8910912f),
        new Vector2(-0.04726883f,0.9988821f),
        new Vector2(-0.01099297f,0.9999396f),
        new Vector2(0.01645855f,0.9998645f),
        new Vector2(0.04080494f,0.9991672f),
        new Vector2(0.01855579f,0.4543649f),
        new Vector2(0.002539864f,0.06219257f),
        new Vector2(-0.002453537f,-0.06007851f),
        new Vector2(-0.004055328f,-0.09930008f),
        new Vector2(-0.003293762f,-0.08065323f),
        new Vector2(-0.001039276f,-0.02544773f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,-0.402822f),
        new Vector2(0,-0.402822f),
        new Vector2(0,-0.6209512f),
        new Vector2(0.01073059f,-0.9842303f),
        new Vector2(0.01073059f,-0.9842303f),
        new Vector2(0.01661659f,-0.9998621f),
        new Vector2(0.005706368f,-0.9999838f),
        new Vector2(-0.004595108f,-0.9999894f),
        new Vector2(-0.004595108f,-0.9999894f),
        new Vector2(-0.002080421f,-0.4527443f),
        new Vector2(-0.0002827835f,-0.06153622f),
        new Vector2(0.0002048874f,0.04458641f),
        new Vector2(0.0004559326f,0.09921997f),
        new Vector2(0.0003914261f,0.08517677f),
        new Vector2(0.0001445007f,0.03145039f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(-0.01371704f,0.377536f),
        new Vector2(-0.01371704f,0.377536f),
        new Vector2(-0.01084778f,0.6170992f),
        new Vector2(0.005126343f,0.8493969f),
        new Vector2(0.06324592f,0.9979981f),
        new Vector2(0.0254705f,0.4019153f),
        new Vector2(0.005793762f,0.09142327f),
        new Vector2(-0.005074005f,-0.08006607f),
        new Vector2(-0.006324349f,-0.09979565f),
        new Vector2(-0.004277306f,-0.06749428f),
        new Vector2(-0.002095833f,-0.03307182f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(-0.00215271f,-0.2559633f),
        new Vector2(-0.002905273f,-0.5128282f),
        new Vector2(0.01420593f,-0.8149931f),
        new Vector2(0.01420593f,-0.8149931f),
        new Vector2(0.02230652f,-0.9421893f),
        new Vector2(0.01984734f,-0.999803f),
        new Vector2(0.01802437f,-0.9998375f),
        new Vector2(0.01802437f,-0.9998375f),
        new Vector2(0.009263763f,-0.5138745f),
        new Vector2(0.0022575f,-0.1252252f),
        new Vector2(-0.0005534744f,0.03070129f),
        new Vector2(-0.001791305f,0.09936577f),
        new Vector2(-0.001421661f,0.07886192f),
        new Vector2(-0.0003614426f,0.02005024f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(-0.177168f,0.1318169f),
        new Vector2(-0.4901782f,0.2151048f),
        new Vector2(-0.4901782f,0.2151048f),
        new Vector2(-0.6130359f,0.1947363f),
        new Vector2(-0.7514752f,0.1795404f),
        new Vector2(-0.9741115f,0.2260682f),
        new Vector2(-0.9726661f,0.232208f),
        new Vector2(-0.9703963f,0.2415185f),
        new Vector2(-0.9690204f,0.2469807f),
        new Vector2(-0.9690204f,0.2469807f),
        new Vector2(-0.9696823f,0.2443686f),
        new Vector2(-0.9745297f,0.2242586f),
        new Vector2(-0.9745297f,0.2242586f),
        new Vector2(-0.9760047f,0.2177502f),
        new Vector2(-0.9771216f,0.2126817f),
        new Vector2(-0.37752f,0.08217151f),
        new Vector2(-0.0873764f,0.01901848f),
        new Vector2(0.07979877f,-0.01736912f),
        new Vector2(0.09681305f,-0.02107246f),
        new Vector2(0.05935676f,-0.01291969f),
        new Vector2(0.01831783f,-0.003987083f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(-0.09950073f,0.1067393f),
        new Vector2(-0.3442419f,0.2182864f),
        new Vector2(-0.3442419f,0.2182864f),
        new Vector2(-0.4625391f,0.2012329f),
        new Vector2(-0.7762427f,0.05105194f),
        new Vector2(-0.7762427f,0.05105194f),
        new Vector2(-0.9108593f,-0.01377869f),
        new Vector2(-0.9965381f,-0.08313667f),
        new Vector2(-0.9965381f,-0.08313667f),
        new Vector2(-0.9882935f,-0.1525653f),
        new Vector2(-0.9882935f,-0.1525653f),
        new Vector2(-0.9673187f,-0.2535632f),
        new Vector2(-0.9673187f,-0.2535632f),
        new Vector2(-0.9461804f,-0.3236397f),
        new Vector2(-0.9461804f,-0.3236397f),
        new Vector2(-0.9143091f,-0.4050173f),
        new Vector2(-0.9143091f,-0.4050173f),
        new Vector2(-0.8884924f,-0.4588912f),
        new Vector2(-0.8805115f,-0.4740248f),
        new Vector2(-0.8472737f,-0.5311565f),
        new Vector2(-0.8472737f,-0.5311565f),
        new Vector2(-0.8040501f,-0.5945614f),
        new Vector2(-0.8040501f,-0.5945614f),
        new Vector2(-0.725789f,-0.6879172f),
        new Vector2(-0.725789f,-0.6879172f),
        new Vector2(-0.6009859f,-0.7992597f),
        new Vector2(-0.6009859f,-0.7992597f),
        new Vector2(-0.3383014f,-0.6175919f),
        new Vector2(-0.07440063f,-0.2884837f),
        new Vector2(0.003583984f,-0.2172711f),
        new Vector2(0.1449201f,0.04104401f),
        new Vector2(0.1883801f,0.4242837f),
        new Vector2(0.1921552f,0.6434976f),
        new Vector2(0.1921552f,0.6884349f),
        new Vector2(0.1642053f,0.7519949f),
        new Vector2(0.1111353f,0.786815f),
        new Vector2(-0.06854675f,0.8659416f),
        new Vector2(-0.1810828f,0.8932933f),
        new Vector2(-0.6004935f,0.7996297f),
        new Vector2(-0.880039f,0.4749015f),
        new Vector2(-0.9765255f,0.2154011f),
        new Vector2(-0.9980658f,-0.06216564f),
        new Vector2(-0.9980658f,-0.06216564f),
        new Vector2(-0.9756142f,-0.2194923f),
        new Vector2(-0.9756142f,-0.2194923f),
        new Vector2(-0.9255583f,-0.3786053f),
        new Vector2(-0.9255583f,-0.3786053f),
        new Vector2(-0.9172124f,-0.3983988f),
        new Vector2(-0.9031294f,-0.4293683f),
        new Vector2(-0.9031294f,-0.4293683f),
        new Vector2(-0.893774f,-0.4485178f),
        new Vector2(-0.8830978f,-0.4691888f),
        new Vector2(-0.8534601f,-0.521158f),
        new Vector2(-0.8534601f,-0.521158f),
        new Vector2(-0.4485767f,-0.2739195f),
        new Vector2(-0.1095865f,-0.06691803f),
        new Vector2(0.02543701f,0.01553291f),
        new Vector2(0.08457088f,0.05164246f),
        new Vector2(0.07340111f,0.04482174f),
        new Vector2(0.02815796f,0.01719441f),
        new Vector2(0.005112953f,0.003122215f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(-0.1226392f,-0.08332321f),
        new Vector2(-0.4903558f,-0.4312679f),
        new Vector2(-0.4903558f,-0.4312679f),
        new Vector2(-0.6693036f,-0.643189f),
        new Vector2(-0.6918597f,-0.7220318f),
        new Vector2(-0.6918597f,-0.7220318f),
        new Vector2(-0.6793297f,-0.7338333f),
        new Vector2(-0.6722803f,-0.7402966f),
        new Vector2(-0.6592166f,-0.7519531f),
        new Vector2(-0.6592166f,-0.7519531f),
        new Vector2(-0.6546192f,-0.7559589f),
        new Vector2(-0.6496719f,-0.7602146f),
        new Vector2(-0.6496719f,-0.7602146f),
        new Vector2(-0.6506377f,-0.7593884f),
        new Vector2(-0.6459862f,-0.763349f),
        new Vector2(-0.2582201f,-0.3051335f),
        new Vector2(-0.05855385f,-0.06919193f),
        new Vector2(0.05219856f,0.06168202f),
        new Vector2(0.06459755f,0.07633362f),
        new Vector2(0.04368671f,0.05162372f),
        new Vector2(0.01651489f,0.0195153f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(-0.05030213f,-0.0711818f),
        new Vector2(-0.1274536f,-0.2016977f),
        new Vector2(-0.1274536f,-0.2016977f),
        new Vector2(-0.1592603f,-0.2491196f),
        new Vector2(-0.239162f,-0.3853558f),
        new Vector2(-0.239162f,-0.3853558f),
        new Vector2(-0.2817419f,-0.4769743f),
        new Vector2(-0.3246643f,-0.5725417f),
        new Vector2(-0.4050885f,-0.7632698f),
        new Vector2(-0.4398596f,-0.8589459f),
        new Vector2(-0.4302116f,-0.9027281f),
        new Vector2(-0.4009855f,-0.9160845f),
        new Vector2(-0.4009855f,-0.9160845f),
        new Vector2(-0.3621931f,-0.9321031f),
        new Vector2(-0.3621931f,-0.9321031f),
        new Vector2(-0.3004521f,-0.9537969f),
        new Vector2(-0.3004521f,-0.9537969f),
        new Vector2(-0.2367086f,-0.9715807f),
        new Vector2(-0.2367086f,-0.9715807f),
        new Vector2(-0.1695808f,-0.9855162f),
        new Vector2(-0.1222252f,-0.9925023f),
        new Vector2(-0.06883896f,-0.9976277f),
        new Vector2(-0.04204029f,-0.9991159f),
        new Vector2(0.007775917f,-0.9999698f),
        new Vector2(0.034007f,-0.9994217f),
        new Vector2(0.1146594f,-0.9934049f),
        new Vector2(0.1146594f,-0.9934049f),
        new Vector2(0.2068814f,-0.9783661f),
        new Vector2(0.2068814f,-0.9783661f),
        new Vector2(0.246703f,-0.9690912f),
        new Vector2(0.2678556f,-0.9634592f),
        new Vector2(0.3061774f,-0.9519745f),
        new Vector2(0.3403484f,-0.9402994f),
        new Vector2(0.3846317f,-0.9230701f),
        new Vector2(0.4083878f,-0.9128085f),
        new Vector2(0.461315f,-0.8872364f),
        new Vector2(0.511022f,-0.8595676f),
        new Vector2(0.534806f,-0.844975f),
        new Vector2(0.5753568f,-0.8179025f),
        new Vector2(0.5753568f,-0.8179025f),
        new Vector2(0.5905119f,-0.8070289f),
        new Vector2(0.6108696f,-0.7917311f),
        new Vector2(0.6108696f,-0.7917311f),
        new Vector2(0.6138616f,-0.7894136f),
        new Vector2(0.6160529f,-0.7877049f),
        new Vector2(0.6160529f,-0.7877049f),
        new Vector2(0.6144237f,-0.7889763f),
        new Vector2(0.252961f,-0.3248251f),
        new Vector2(0.07831573f,-0.1005646f),
        new Vector2(-0.03527069f,0.04529079f),
        new Vector2(-0.06143688f,0.07889061f),
        new Vector2(-0.03758934f,0.04826817f),
        new Vector2(-0.01273205f,0.01634911f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(-0.0811084f,-0.03509277f),
        new Vector2(-0.3475043f,-0.2423271f),
        new Vector2(-0.3475043f,-0.2423271f),
        new Vector2(-0.5286127f,-0.3925334f),
        new Vector2(-0.7448993f,-0.5928288f),
        new Vector2(-0.7448993f,-0.5928288f),
        new Vector2(-0.77641f,-0.630228f),
        new Vector2(-0.7712352f,-0.6365504f),
        new Vector2(-0.7700011f,-0.6380427f),
        new Vector2(-0.7631105f,-0.6462681f),
        new Vector2(-0.7535634f,-0.6573752f),
        new Vector2(-0.7535634f,-0.6573752f),
        new Vector2(-0.7453346f,-0.6666905f),
        new Vector2(-0.7453346f,-0.6666905f),
        new Vector2(-0.7332439f,-0.6799658f),
        new Vector2(-0.7250784f,-0.6886664f),
        new Vector2(-0.7231036f,-0.6907395f),
        new Vector2(-0.7182593f,-0.6957754f),
        new Vector2(-0.7106853f,-0.7035101f),
        new Vector2(-0.7106853f,-0.7035101f),
        new Vector2(-0.6884006f,-0.7253308f),
        new Vector2(-0.6884006f,-0.7253308f),
        new Vector2(-0.6609759f,-0.750407f),
        new Vector2(-0.6240126f,-0.7814143f),
        new Vector2(-0.6024965f,-0.7981215f),
        new Vector2(-0.5491207f,-0.8357431f),
        new Vector2(-0.4879953f,-0.8728462f),
        new Vector2(-0.4231735f,-0.9060487f),
        new Vector2(-0.3955536f,-0.9184428f),
        new Vector2(-0.3022766f,-0.7289879f),
        new Vector2(-0.2701086f,-0.6017143f),
        new Vector2(-0.2591431f,-0.3665436f),
        new Vector2(-0.2711792f,-0.2563243f),
        new Vector2(-0.3537714f,-0.07508713f),
        new Vector2(-0.4150372f,-0.006620026f),
        new Vector2(-0.5544714f,0.08663635f),
        new Vector2(-0.7614734f,0.1499004f),
        new Vector2(-0.7614734f,0.1499004f),
        new Vector2(-0.8755286f,0.1743288f),
        new Vector2(-0.9470422f,0.1742456f),
        new Vector2(-0.9866153f,0.1630653f),
        new Vector2(-0.9866153f,0.1630653f),
        new Vector2(-0.9886284f,0.1503793f),
        new Vector2(-0.9886284f,0.1503793f),
        new Vector2(-0.9892711f,0.1460912f),
        new Vector2(-0.9892711f,0.1460912f),
        new Vector2(-0.9894455f,0.1449056f),
        new Vector2(-0.9894455f,0.1449056f),
        new Vector2(-0.9891348f,0.1470115f),
        new Vector2(-0.980633f,0.1484717f),
        new Vector2(-0.96966f,0.1484717f),
        new Vector2(-0.9446558f,0.1460248f),
        new Vector2(-0.9183258f,0.1364632f),
        new Vector2(-0.8899518f,0.1265669f),
        new Vector2(-0.8899518f,0.1265669f),
        new Vector2(-0.8771698f,0.12573f),
        new Vector2(-0.8449536f,0.12573f),
        new Vector2(-0.827453f,0.1220551f),
        new Vector2(-0.8064795f,0.1226978f),
        new Vector2(-0.7833459f,0.1181494f),
        new Vector2(-0.7435254f,0.1055325f),
        new Vector2(-0.7435254f,0.1055325f),
        new Vector2(-0.7245246f,0.1003572f),
        new Vector2(-0.7245246f,0.1003572f),
        new Vector2(-0.6936969f,0.08268463f),
        new Vector2(-0.6936969f,0.08268463f),
        new Vector2(-0.6735992f,0.06702911f),
        new Vector2(-0.6735992f,0.06702911f),
        new Vector2(-0.6565772f,0.05290649f),
        new Vector2(-0.6336786f,0.03850998f),
        new Vector2(-0.5933862f,0.01887787f),
        new Vector2(-0.5933862f,0.01887787f),
        new Vector2(-0.5652832f,0.006101685f),
        new Vector2(-0.5334424f,-0.01809097f),
        new Vector2(-0.4725281f,-0.05799454f),
        new Vector2(-0.4725281f,-0.05799454f),
        new Vector2(-0.4127405f,-0.1054773f),
        new Vector2(-0.3914819f,-0.1209369f),
        new Vector2(-0.3300208f,-0.1828641f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0.08815308f),
        new Vector2(0,0.1905508f),
        new Vector2(0,0.3246039f),
        new Vector2(0.006778564f,0.4785686f),
        new Vector2(0.0300238f,0.7026648f),
        new Vector2(0.0300238f,0.7026648f),
        new Vector2(0.04806763f,0.8038823f),
        new Vector2(0.1099322f,0.993939f),
        new Vector2(0.1387775f,0.9903237f),
        new Vector2(0.1881039f,0.9821492f),
        new Vector2(0.2164554f,0.9762926f),
        new Vector2(0.2836178f,0.9589374f),
        new Vector2(0.2836178f,0.9589374f),
        new Vector2(0.3542123f,0.9351651f),
        new Vector2(0.3846104f,0.9230789f),
        new Vector2(0.4233465f,0.60677f),
        new Vector2(0.4233465f,0.60677f),
        new Vector2(0.4366406f,0.2444507f),
        new Vector2(0.4366406f,0.2444507f),
        new Vector2(0.4539874f,-0.09090515f),
        new Vector2(0.4637842f,-0.1751885f),
        new Vector2(0.478468f,-0.3681296f),
        new Vector2(0.4868561f,-0.4164121f),
        new Vector2(0.4927856f,-0.4649229f),
        new Vector2(0.5069409f,-0.5271183f),
        new Vector2(0.5067188f,-0.5390614f),
        new Vector2(0.5067188f,-0.5460271f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0.01289734f,-0.007817688f),
        new Vector2(0.03360962f,-0.0233371f),
        new Vector2(0.06303955f,-0.03886398f),
        new Vector2(0.1646155f,-0.07084564f),
        new Vector2(0.1646155f,-0.07084564f),
        new Vector2(0.2201257f,-0.08121353f),
        new Vector2(0.2880353f,-0.09267242f),
        new Vector2(0.3446881f,-0.1034836f),
        new Vector2(0.4798309f,-0.1525188f),
        new Vector2(0.4798309f,-0.1525188f),
        new Vector2(0.7605597f,-0.3970426f),
        new Vector2(0.8198883f,-0.4652467f),
        new Vector2(0.8582739f,-0.5131918f),
        new Vector2(0.8582739f,-0.5131918f),
        new Vector2(0.8593988f,-0.5113057f),
        new Vector2(0.8593988f,-0.5113057f),
        new Vector2(0.8528162f,-0.5222111f),
        new Vector2(0.8516928f,-0.5240413f),
        new Vector2(0.8476648f,-0.5305322f),
        new Vector2(0.8447238f,-0.5352023f),
        new Vector2(0.8373955f,-0.5465974f),
        new Vector2(0.8347261f,-0.5506653f),
        new Vector2(0.8294586f,-0.5585682f),
        new Vector2(0.8287259f,-0.5596548f),
        new Vector2(0.8217962f,-0.5697815f),
        new Vector2(0.8197289f,-0.5727518f),
        new Vector2(0.8126614f,-0.5827361f),
        new Vector2(0.8076097f,-0.5897173f),
        new Vector2(0.7976172f,-0.603164f),
        new Vector2(0.7976172f,-0.603164f),
        new Vector2(0.7931375f,-0.6090425f),
        new Vector2(0.7901175f,-0.6129556f),
        new Vector2(0.788515f,-0.6150155f),
        new Vector2(0.788515f,-0.6150155f),
        new Vector2(0.7869099f,-0.6170679f),
        new Vector2(0.7869099f,-0.6170679f),
        new Vector2(0.7869099f,-0.6170679f),
        new Vector2(0.7853061f,-0.6191077f),
        new Vector2(0.782321f,-0.6228755f),
        new Vector2(0.7821023f,-0.6231501f),
        new Vector2(0.7810358f,-0.6244864f),
        new Vector2(0.7795129f,-0.6263862f),
        new Vector2(0.7795129f,-0.6263862f),
        new Vector2(0.7789004f,-0.6271477f),
        new Vector2(0.7772026f,-0.6292504f),
        new Vector2(0.7772026f,-0.6292504f),
        new Vector2(0.7782805f,-0.6279169f),
        new Vector2(0.7782805f,-0.6279169f),
        new Vector2(0.7782805f,-0.6279169f),
        new Vector2(0.7782805f,-0.6279169f),
        new Vector2(0.7798982f,-0.6259063f),
        new Vector2(0.7798982f,-0.6259063f),
        new Vector2(0.7798982f,-0.6259063f),
        new Vector2(0.7798982f,-0.6259063f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(-0.0219043f,0),
        new Vector2(-0.04705872f,0),
        new Vector2(-0.104696f,-0.006482239f),
        new Vector2(-0.104696f,-0.006482239f),
        new Vector2(-0.1636548f,-0.01837341f),
        new Vector2(-0.2492096f,-0.04521026f),
        new Vector2(-0.4569305f,-0.1182832f),
        new Vector2(-0.6976935f,-0.1860371f),
        new Vector2(-0.8187897f,-0.2211499f),
        new Vector2(-0.9669754f,-0.2548701f),
        new Vector2(-0.9660165f,-0.2584799f),
        new Vector2(-0.962177f,-0.2724251f),
        new Vector2(-0.9607625f,-0.2773723f),
        new Vector2(-0.9533333f,-0.3019202f),
        new Vector2(-0.9517743f,-0.3067992f),
        new Vector2(-0.9489591f,-0.3153997f),
        new Vector2(-0.9475452f,-0.319622f),
        new Vector2(-0.9455635f,-0.3254378f),
        new Vector2(-0.9435204f,-0.3313144f),
        new Vector2(-0.9413717f,-0.3373709f),
        new Vector2(-0.9401288f,-0.3408192f),
        new Vector2(-0.939303f,-0.3430889f),
        new Vector2(-0.939303f,-0.3430889f),
        new Vector2(-0.9380008f,-0.3466331f),
        new Vector2(-0.936095f,-0.3517471f),
        new Vector2(-0.9348215f,-0.3551181f),
        new Vector2(-0.9330218f,-0.3598198f),
        new Vector2(-0.9278046f,-0.3730669f),
        new Vector2(-0.9268788f,-0.3753607f),
        new Vector2(-0.9210588f,-0.3894233f),
        new Vector2(-0.9130185f,-0.4079183f),
        new Vector2(-0.8935455f,-0.4489725f),
        new Vector2(-0.8935455f,-0.4489725f),
        new Vector2(-0.8594161f,-0.5112768f),
        new Vector2(-0.8424599f,-0.5387592f),
        new Vector2(-0.7811168f,-0.6243851f),
        new Vector2(-0.7811168f,-0.6243851f),
        new Vector2(-0.7115394f,-0.7026462f),
        new Vector2(-0.7115394f,-0.7026462f),
        new Vector2(-0.6635425f,-0.7481387f),
        new Vector2(-0.615394f,-0.7882196f),
        new Vector2(-0.5471208f,-0.8370535f),
        new Vector2(-0.5254452f,-0.8508273f),
        new Vector2(-0.4981012f,-0.867119f),
        new Vector2(-0.4396929f,-0.8981482f),
        new Vector2(-0.3445306f,-0.923313f),
        new Vector2(-0.3445306f,-0.923313f),
        new Vector2(-0.2768628f,-0.9107739f),
        new Vector2(-0.2334094f,-0.8914563f),
        new Vector2(-0.2145123f,-0.8783975f),
        new Vector2(-0.1934131f,-0.8641562f),
        new Vector2(-0.0692102f,-0.740155f),
        new Vector2(-0.0348883f,-0.6932538f),
        new Vector2(0.03225586f,-0.5839621f),
        new Vector2(0.03225586f,-0.5839621f),
        new Vector2(0.1179779f,-0.4169627f),
        new Vector2(0.1287665f,-0.356582f),
        new Vector2(0.123822f,-0.1787293f),
        new Vector2(0.123822f,-0.1787293f),
        new Vector2(0.1098218f,-0.1093471f),
        new Vector2(0.08012451f,-0.06913849f),
        new Vector2(0.05882507f,-0.05476166f),
        new Vector2(0.03084717f,-0.04933273f),
        new Vector2(-0.06042236f,-0.06517135f),
        new Vector2(-0.06042236f,-0.06517135f),
        new Vector2(-0.09116272f,-0.08225556f),
        new Vector2(-0.1131561f,-0.1012938f),
        new Vector2(-0.1273621f,-0.1185864f),
        new Vector2(-0.1413458f,-0.1326599f),
        new Vector2(-0.1404279f,-0.1455142f),
        new Vector2(-0.1413458f,-0.1525941f),
        new Vector2(-0.1413458f,-0.1770631f),
        new Vector2(-0.1413458f,-0.1770631f),
        new Vector2(-0.1413458f,-0.2058787f),
        new Vector2(-0.1413458f,-0.2132271f),
        new Vector2(-0.1413458f,-0.2328897f),
        new Vector2(-0.1413458f,-0.2328897f),
        new Vector2(-0.1445465f,-0.2443785f),
        new Vector2(-0.1445465f,-0.2443785f),
        new Vector2(-0.1717279f,-0.2579457f),
        new Vector2(-0.2526416f,-0.2876357f),
        new Vector2(-0.487879f,-0.385646f),
        new Vector2(-0.487879f,-0.385646f),
        new Vector2(-0.6708044f,-0.4451509f),
        new Vector2(-0.8471386f,-0.4624146f),
        new Vector2(-0.9204485f,-0.3908641f),
        new Vector2(-0.9372133f,-0.3487569f),
        new Vector2(-0.9524462f,-0.3047069f),
        new Vector2(-0.9776869f,-0.2100669f),
        new Vector2(-0.9940202f,-0.1091949f),
        new Vector2(-0.9999483f,-0.01016464f),
        new Vector2(-0.9991441f,0.04136444f),
        new Vector2(-0.9875453f,0.1573349f),
        new Vector2(-0.9558591f,0.2938256f),
        new Vector2(-0.9558591f,0.2938256f),
        new Vector2(-0.9231766f,0.3843761f),
        new Vector2(-0.9231766f,0.3843761f),
        new Vector2(-0.9120419f,0.4100969f),
        new Vector2(-0.9120419f,0.4100969f),
        new Vector2(-0.9413083f,0.337548f),
        new Vector2(-0.9413083f,0.337548f),
        new Vector2(-0.9652222f,0.2614309f),
        new Vector2(-0.9652222f,0.2614309f),
        new Vector2(-0.9699994f,0.2431072f),
        new Vector2(-0.9751964f,0.2213414f),
        new Vector2(-0.9807762f,0.1951357f),
        new Vector2(-0.9807762f,0.1951357f),
        new Vector2(-0.9821813f,0.1879361f),
        new Vector2(-0.9834361f,0.1812547f),
        new Vector2(-0.9834361f,0.1812547f),
        new Vector2(-0.4479768f,0.0825655f),
        new Vector2(-0.06251877f,0.01152267f),
        new Vector2(0.05740551f,-0.01058025f),
        new Vector2(0.09772839f,-0.01801208f),
        new Vector2(0.07961167f,-0.014673f),
        new Vector2(0.02520416f,-0.004645348f),
        new Vector2(0.0005788803f,-0.0001066971f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(-0.06586609f,-0.01229218f),
        new Vector2(-0.3240942f,-0.2103279f),
        new Vector2(-0.3240942f,-0.2103279f),
        new Vector2(-0.4402094f,-0.322859f),
        new Vector2(-0.6061871f,-0.4985217f),
        new Vector2(-0.6332532f,-0.54642f),
        new Vector2(-0.6749091f,-0.639753f),
        new Vector2(-0.6796289f,-0.6872189f),
        new Vector2(-0.6168901f,-0.7870492f),
        new Vector2(-0.576076f,-0.8173961f),
        new Vector2(-0.4195772f,-0.9077196f),
        new Vector2(-0.4195772f,-0.9077196f),
        new Vector2(-0.2212286f,-0.9497471f),
        new Vector2(-0.1350079f,-0.9268401f),
        new Vector2(0.1434131f,-0.7426834f),
        new Vector2(0.1434131f,-0.7426834f),
        new Vector2(0.377702f,-0.4153514f),
        new Vector2(0.377702f,-0.4153514f),
        new Vector2(0.5949829f,0.2299498f),
        new Vector2(0.5949829f,0.2299498f),
        new Vector2(0.5949268f,0.7407597f),
        new Vector2(0.5777838f,0.8161897f),
        new Vector2(0.4471253f,0.8944713f),
        new Vector2(0.4471253f,0.8944713f),
        new Vector2(0.3097464f,0.9508193f),
        new Vector2(0.2669893f,0.9636995f),
        new Vector2(0.1674991f,0.9858722f),
        new Vector2(0.0554483f,0.9984616f),
        new Vector2(-0.3959368f,0.9182779f),
        new Vector2(-0.5626055f,0.8267255f),
        new Vector2(-0.8373895f,0.479185f),
        new Vector2(-0.8927368f,0.3586368f),
        new Vector2(-0.997439f,0.07152275f),
        new Vector2(-0.997439f,0.07152275f),
        new Vector2(-0.9998825f,-0.01533169f),
        new Vector2(-0.9798761f,-0.1996066f),
        new Vector2(-0.9798761f,-0.1996066f),
        new Vector2(-0.9558377f,-0.2938954f),
        new Vector2(-0.9281465f,-0.3722151f),
        new Vector2(-0.8697272f,-0.4935329f),
        new Vector2(-0.8697272f,-0.4935329f),
        new Vector2(-0.8385889f,-0.5447647f),
        new Vector2(-0.3326032f,-0.2160658f),
        new Vector2(0.08385392f,0.05447323f),
        new Vector2(0.05618996f,0.03650215f),
        new Vector2(0.0204134f,0.01326096f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0.008425904f,0.07611099f),
        new Vector2(0.03124634f,0.2055522f),
        new Vector2(0.07162964f,0.3878238f),
        new Vector2(0.1292706f,0.6112763f),
        new Vector2(0.1766479f,0.789686f),
        new Vector2(0.20849f,0.9271828f),
        new Vector2(0.2497087f,0.9683211f),
        new Vector2(0.2497087f,0.9683211f),
        new Vector2(0.2860015f,0.9582292f),
        new Vector2(0.2860015f,0.9582292f),
        new Vector2(0.3033985f,0.9528638f),
        new Vector2(0.3033985f,0.9528638f),
        new Vector2(0.2683995f,0.9633076f),
        new Vector2(0.2683995f,0.9633076f),
        new Vector2(0.2263647f,0.9740425f),
        new Vector2(0.1689206f,0.9856297f),
        new Vector2(0.08075192f,0.9967341f),
        new Vector2(0.05646236f,0.9984047f),
        new Vector2(0.01108654f,0.9999385f),
        new Vector2(-0.01380619f,0.9999046f),
        new Vector2(-0.08661785f,0.9962416f),
        new Vector2(-0.1271935f,0.9918779f),
        new Vector2(-0.1753006f,0.984515f),
        new Vector2(-0.2717794f,0.9623595f),
        new Vector2(-0.2717794f,0.9623595f),
        new Vector2(-0.3225543f,0.9465511f),
        new Vector2(-0.3664127f,0.9304524f),
        new Vector2(-0.4247369f,0.9053169f),
        new Vector2(-0.4247369f,0.9053169f),
        new Vector2(-0.2243671f,0.4782333f),
        new Vector2(-0.04086586f,0.08710465f),
        new Vector2(0.01204555f,-0.02567478f),
        new Vector2(0.04217991f,-0.08990555f),
        new Vector2(0.03641571f,-0.07761928f),
        new Vector2(0.01386833f,-0.02956001f),
        new Vector2(0.001088943f,-0.002321053f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0.008331909f,0.1315732f),
        new Vector2(0.02915283f,0.5063788f),
        new Vector2(0.02915283f,0.5063788f),
        new Vector2(0.03015808f,0.7163171f),
        new Vector2(0.03838547f,0.999263f),
        new Vector2(0.03838547f,0.999263f),
        new Vector2(0.0449807f,0.9989879f),
        new Vector2(0.06998005f,0.9975483f),
        new Vector2(0.06998005f,0.9975483f),
        new Vector2(0.09337532f,0.995631f),
        new Vector2(0.09770039f,0.9952159f),
        new Vector2(0.09089562f,0.9958605f),
        new Vector2(0.09089562f,0.9958605f),
        new Vector2(-0.3745263f,0.9272164f),
        new Vector2(-0.3745263f,0.9272164f),
        new Vector2(-0.8501064f,0.526611f),
        new Vector2(-0.995908f,0.09037293f),
        new Vector2(-0.975755f,-0.2188657f),
        new Vector2(-0.975755f,-0.2188657f),
        new Vector2(-0.945484f,-0.3256688f),
        new Vector2(-0.945484f,-0.3256688f),
        new Vector2(-0.9117096f,-0.4108351f),
        new Vector2(-0.8717172f,-0.4900093f),
        new Vector2(-0.8275498f,-0.5613924f),
        new Vector2(-0.6450177f,-0.5328154f),
        new Vector2(-0.3584051f,-0.3533528f),
        new Vector2(-0.232749f,-0.2644401f),
        new Vector2(-0.01029846f,-0.03989594f),
        new Vector2(0.1352753f,0.1736934f),
        new Vector2(0.2331403f,0.4062907f),
        new Vector2(0.2695941f,0.523165f),
        new Vector2(0.2686859f,0.8143623f),
        new Vector2(0.2686859f,0.8143623f),
        new Vector2(0.1325586f,0.8874413f),
        new Vector2(-0.2621448f,0.6867188f),
        new Vector2(-0.7988324f,0.06545547f),
        new Vector2(-0.7988324f,0.06545547f),
        new Vector2(-0.9004602f,-0.159182f),
        new Vector2(-0.8906073f,-0.2370276f),
        new Vector2(-0.8161755f,-0.2612427f),
        new Vector2(-0.8161755f,-0.2612427f),
        new Vector2(-0.6122723f,-0.1795627f),
        new Vector2(-0.6122723f,-0.1795627f),
        new Vector2(-0.2781744f,0.02741791f),
        new Vector2(-0.2781744f,0.02741791f),
        new Vector2(0.05517578f,0.3543909f),
        new Vector2(0.09836303f,0.4216696f),
        new Vector2(0.1872546f,0.6244597f),
        new Vector2(0.1872546f,0.6244597f),
        new Vector2(0.1352753f,0.797574f),
        new Vector2(0.1352753f,0.797574f),
        new Vector2(-0.117016f,0.7546414f),
        new Vector2(-0.117016f,0.7546414f),
        new Vector2(-0.3694836f,0.6230351f),
        new Vector2(-0.7084186f,0.4283504f),
        new Vector2(-0.9927609f,0.1201074f),
        new Vector2(-0.9927609f,0.1201074f),
        new Vector2(-0.9999967f,0.002616615f),
        new Vector2(-0.9999967f,0.002616615f),
        new Vector2(-0.9993243f,-0.0367559f),
        new Vector2(-0.9980438f,-0.06251839f),
        new Vector2(-0.9970212f,-0.07712814f),
        new Vector2(-0.9954104f,-0.09569782f),
        new Vector2(-0.9886848f,-0.1500076f),
        new Vector2(-0.9886848f,-0.1500076f),
        new Vector2(-0.9869368f,-0.1611082f),
        new Vector2(-0.9859181f,-0.1672284f),
        new Vector2(-0.9859181f,-0.1672284f),
        new Vector2(-0.9859181f,-0.1672284f),
        new Vector2(-0.9859181f,-0.1672284f),
        new Vector2(-0.9859181f,-0.1672284f),
        new Vector2(-0.9859181f,-0.1672284f),
        new Vector2(-0.9853795f,-0.1703732f),
        new Vector2(-0.9853795f,-0.1703732f),
        new Vector2(-0.9853795f,-0.1703732f),
        new Vector2(-0.9853795f,-0.1703732f),
        new Vector2(-0.9853795f,-0.1703732f),
        new Vector2(-0.9853795f,-0.1703732f),
        new Vector2(-0.9853795f,-0.1703732f),
        new Vector2(-0.9848316f,-0.173513f),
        new Vector2(-0.9848316f,-0.173513f),
        new Vector2(-0.9848316f,-0.173513f),
        new Vector2(-0.9848316f,-0.173513f),
        new Vector2(-0.9848316f,-0.173513f),
        new Vector2(-0.9848316f,-0.173513f),
        new Vector2(-0.9825464f,-0.1860181f),
        new Vector2(-0.9825464f,-0.1860181f),
        new Vector2(-0.9833246f,-0.1818594f),
        new Vector2(-0.9833246f,-0.1818594f),
        new Vector2(-0.9827423f,-0.1849794f),
        new Vector2(-0.9827423f,-0.1849794f),
        new Vector2(-0.9827423f,-0.1849794f),
        new Vector2(-0.9827423f,-0.1849794f),
        new Vector2(-0.9827423f,-0.1849794f),
        new Vector2(-0.9827423f,-0.1849794f),
        new Vector2(-0.9827423f,-0.1849794f),
        new Vector2(-0.9827423f,-0.1849794f),
        new Vector2(-0.9827423f,-0.1849794f),
        new Vector2(-0.9827423f,-0.1849794f),
        new Vector2(-0.9827423f,-0.1849794f),
        new Vector2(-0.9827423f,-0.1849794f),
        new Vector2(-0.9805232f,-0.1964032f),
        new Vector2(-0.986617f,-0.1630552f),
        new Vector2(-0.7381561f,0.2362804f),
        new Vector2(-0.7381561f,0.2362804f),
        new Vector2(-0.4725263f,0.668445f),
        new Vector2(-0.3445801f,0.8778026f),
        new Vector2(-0.1526849f,0.988275f),
        new Vector2(-0.1526849f,0.988275f),
        new Vector2(-0.05897766f,0.9982593f),
        new Vector2(0.0228548f,0.9997388f),
        new Vector2(0.06516304f,0.9978746f),
        new Vector2(0.1268447f,0.9919226f),
        new Vector2(0.163134f,0.986604f),
        new Vector2(0.163134f,0.986604f),
        new Vector2(0.1631159f,0.9866069f),
        new Vector2(0.1574189f,0.9875319f),
        new Vector2(0.1263845f,0.9919813f),
        new Vector2(0.1263845f,0.9919813f),
        new Vector2(0.08904362f,0.9960277f),
        new Vector2(0.03266167f,0.9994664f),
        new Vector2(-0.09636322f,0.9953462f),
        new Vector2(-0.09636322f,0.9953462f),
        new Vector2(-0.25876f,0.9659416f),
        new Vector2(-0.3023975f,0.9444844f),
        new Vector2(-0.3847076f,0.8130942f),
        new Vector2(-0.3847076f,0.8130942f),
        new Vector2(-0.4451721f,0.7387984f),
        new Vector2(-0.4658496f,0.7262691f),
        new Vector2(-0.5096094f,0.6861047f),
        new Vector2(-0.5096094f,0.6861047f),
        new Vector2(-0.5558423f,0.6635271f),
        new Vector2(-0.5558423f,0.6635271f),
        new Vector2(-0.5825958f,0.6508819f),
        new Vector2(-0.6070355f,0.6377635f),
        new Vector2(-0.6194122f,0.6258136f),
        new Vector2(-0.6194122f,0.6258136f),
        new Vector2(-0.6194122f,0.6062091f),
        new Vector2(-0.6129535f,0.5910956f),
        new Vector2(-0.6081024f,0.5738425f),
        new Vector2(-0.5940973f,0.5314535f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0.09271728f,-0.002492066f),
        new Vector2(0.3398248f,-0.0153933f),
        new Vector2(0.3398248f,-0.0153933f),
        new Vector2(0.6828339f,-0.03394669f),
        new Vector2(0.6828339f,-0.03394669f),
        new Vector2(0.8734406f,-0.02605926f),
        new Vector2(0.9999673f,0.008070984f),
        new Vector2(0.9961123f,0.08809208f),
        new Vector2(0.9961123f,0.08809208f),
        new Vector2(0.9862868f,0.1650406f),
        new Vector2(0.9862868f,0.1650406f),
        new Vector2(0.980866f,0.1946842f),
        new Vector2(0.9816757f,0.1905592f),
        new Vector2(0.9877655f,0.155946f),
        new Vector2(0.9892368f,0.1463236f),
        new Vector2(0.9929172f,0.1188088f),
        new Vector2(0.9956383f,0.09329742f),
        new Vector2(0.9998888f,0.01492165f),
        new Vector2(0.9998888f,0.01492165f),
        new Vector2(0.9010004f,0.06608871f),
        new Vector2(0.8406958f,0.03337768f),
        new Vector2(0.7813623f,-0.01975792f),
        new Vector2(0.7813623f,-0.01975792f),
        new Vector2(0.5703467f,-0.2072706f),
        new Vector2(0.4182574f,-0.3173346f),
        new Vector2(0.141665f,-0.4704168f),
        new Vector2(-0.1251526f,-0.5103695f),
        new Vector2(-0.3129474f,-0.4817545f),
        new Vector2(-0.3129474f,-0.4817545f),
        new Vector2(-0.5486627f,-0.4281677f),
        new Vector2(-0.5486627f,-0.4281677f),
        new Vector2(-0.7083777f,-0.3679186f),
        new Vector2(-0.7083777f,-0.3679186f),
        new Vector2(-0.7826935f,-0.3074604f),
        new Vector2(-0.7826935f,-0.3074604f),
        new Vector2(-0.7792999f,-0.2818649f),
        new Vector2(-0.7792999f,-0.2818649f),
        new Vector2(-0.7352612f,-0.2870102f),
        new Vector2(-0.6700165f,-0.2997914f),
        new Vector2(-0.6214264f,-0.3068723f),
        new Vector2(-0.4675653f,-0.316626f),
        new Vector2(-0.1812647f,-0.3419309f),
        new Vector2(-0.1812647f,-0.3419309f),
        new Vector2(-0.002921753f,-0.3793215f),
        new Vector2(0.0742218f,-0.3994527f),
        new Vector2(0.159798f,-0.4521934f),
        new Vector2(0.1815985f,-0.5194373f),
        new Vector2(0.1768616f,-0.584708f),
        new Vector2(0.1768616f,-0.584708f),
        new Vector2(0.1762079f,-0.6026087f),
        new Vector2(0.1824365f,-0.6024892f),
        new Vector2(0.2024872f,-0.6155652f),
        new Vector2(0.203161f,-0.6225924f),
        new Vector2(0.200072f,-0.6354178f),
        new Vector2(0.1946643f,-0.6426015f),
        new Vector2(0.1739954f,-0.6623183f),
        new Vector2(0.1659491f,-0.6695146f),
        new Vector2(0.1710345f,-0.6582173f),
        new Vector2(0.1764532f,-0.6457658f),
        new Vector2(0.2359735f,-0.587816f),
        new Vector2(0.2359735f,-0.587816f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(-0.08158264f,0.05271179f),
        new Vector2(-0.172052f,0.1051956f),
        new Vector2(-0.2389264f,0.1375731f),
        new Vector2(-0.2602301f,0.1426674f),
        new Vector2(-0.2696924f,0.1441345f),
        new Vector2(-0.287149f,0.1547768f),
        new Vector2(-0.3195856f,0.1688329f),
        new Vector2(-0.3563934f,0.1788403f),
        new Vector2(-0.3773889f,0.1835535f),
        new Vector2(-0.3528528f,0.1639882f),
        new Vector2(-0.1430292f,0.08552612f),
        new Vector2(0.000144043f,0.05670791f),
        new Vector2(0.2875409f,-0.001769867f),
        new Vector2(0.4298572f,-0.04158936f),
        new Vector2(0.7706787f,-0.2542969f),
        new Vector2(0.7706787f,-0.2542969f),
        new Vector2(0.5766736f,-0.2330824f),
        new Vector2(0.3877869f,-0.2008566f),
        new Vector2(-0.1283795f,-0.2004744f),
        new Vector2(-0.3346082f,-0.2541463f),
        new Vector2(-0.6451953f,-0.3159706f),
        new Vector2(-0.6866956f,-0.31828f),
        new Vector2(-0.6972138f,-0.3235928f),
        new Vector2(-0.5616687f,-0.3421609f),
        new Vector2(-0.3432398f,-0.3693799f),
        new Vector2(-0.2075214f,-0.382318f),
        new Vector2(0.2191327f,-0.3910535f),
        new Vector2(0.2191327f,-0.3910535f),
        new Vector2(0.4007861f,-0.3712719f),
        new Vector2(0.4292371f,-0.3321551f),
        new Vector2(0.2975641f,-0.1177267f),
        new Vector2(0.2083289f,-0.08029762f),
        new Vector2(-0.1269629f,-0.05629356f),
        new Vector2(-0.239198f,-0.088741f),
        new Vector2(-0.5146814f,-0.3147298f),
        new Vector2(-0.5146814f,-0.3147298f),
        new Vector2(-0.5682232f,-0.4412704f),
        new Vector2(-0.4536383f,-0.4277366f),
        new Vector2(-0.244657f,-0.3544472f),
        new Vector2(-0.1216187f,-0.3060001f),
        new Vector2(0.1137384f,-0.2170847f),
        new Vector2(0.2240826f,-0.1888734f),
        new Vector2(0.3726013f,-0.2713058f),
        new Vector2(0.3442664f,-0.3452705f),
        new Vector2(-0.05637512f,-0.4953189f),
        new Vector2(-0.05637512f,-0.4953189f),
        new Vector2(-0.4847717f,-0.2718796f),
        new Vector2(-0.5604663f,-0.1759307f),
        new Vector2(-0.5801605f,-0.04518959f),
        new Vector2(-0.5599096f,0.003330688f),
        new Vector2(-0.2167419f,0.1277104f),
        new Vector2(-0.2167419f,0.1277104f),
        new Vector2(0.01183228f,0.1270935f),
        new Vector2(0.1289838f,0.1218565f),
        new Vector2(0.3092535f,0.07991546f),
        new Vector2(0.3504151f,0.01622452f),
        new Vector2(0.2969177f,-0.3086248f),
        new Vector2(0.2464471f,-0.3607254f),
        new Vector2(0.01855347f,-0.3534543f),
        new Vector2(0.01855347f,-0.3534543f),
        new Vector2(-0.1293689f,-0.210946f),
        new Vector2(-0.1704803f,-0.1238538f),
        new Vector2(-0.1856213f,0.3458202f),
        new Vector2(-0.1856213f,0.3458202f),
        new Vector2(-0.1313562f,0.5326167f),
        new Vector2(-0.08827148f,0.5880298f),
        new Vector2(0.02436218f,0.6656513f),
        new Vector2(0.131413f,0.7228554f),
        new Vector2(0.2279486f,0.7642697f),
        new Vector2(0.2593085f,0.765741f),
        new Vector2(0.2789197f,0.7357982f),
        new Vector2(0.2789197f,0.7357982f),
        new Vector2(0.1764325f,0.5248491f),
        new Vector2(0.1764325f,0.5248491f),
        new Vector2(-0.009449463f,0.1034036f),
        new Vector2(-0.009449463f,0.1034036f),
        new Vector2(-0.04604492f,-0.2061903f),
        new Vector2(-0.04604492f,-0.2061903f),
        new Vector2(-0.02282593f,-0.3056031f),
        new Vector2(-0.01045166f,-0.3374999f),
        new Vector2(0.0207312f,-0.3655164f),
        new Vector2(0.06655639f,-0.3406906f),
        new Vector2(0.1235883f,-0.1992262f),
        new Vector2(0.1536139f,-0.09049507f),
        new Vector2(0.2281732f,0.1318814f),
        new Vector2(0.3101007f,0.3768152f),
        new Vector2(0.3931757f,0.6661974f),
        new Vector2(0.4322455f,0.7945271f),
        new Vector2(0.4414925f,0.8972648f),
        new Vector2(0.4414925f,0.8972648f),
        new Vector2(0.4373844f,0.8992748f),
        new Vector2(0.4397358f,0.8981273f),
        new Vector2(0.4483474f,0.8938594f),
        new Vector2(0.4483474f,0.8938594f),
        new Vector2(0.4515211f,0.8922604f),
        new Vector2(0.452098f,0.8919683f),
        new Vector2(0.4543481f,0.8908243f),
        new Vector2(0.4543481f,0.8908243f),
        new Vector2(0.4401111f,0.8979434f),
        new Vector2(0.4141781f,0.9101959f),
        new Vector2(0.3888202f,0.8858556f),
        new Vector2(0.2573572f,0.6361133f),
        new Vector2(0.1684174f,0.3613393f),
        new Vector2(0.1684174f,0.3613393f),
        new Vector2(0.161347f,0.2723834f),
        new Vector2(0.1803839f,0.2908443f),
        new Vector2(0.43625f,0.6998462f),
        new Vector2(0.43625f,0.6998462f),
        new Vector2(0.5380466f,0.8429151f),
        new Vector2(0.5380466f,0.8429151f),
        new Vector2(0.5327175f,0.8462932f),
        new Vector2(0.5316404f,0.8469701f),
        new Vector2(0.5309985f,0.8473728f),
        new Vector2(0.5240367f,0.8516955f),
        new Vector2(0.4946063f,0.8691171f),
        new Vector2(0.47022f,0.8825491f),
        new Vector2(0.3795184f,0.8693971f),
        new Vector2(0.1368414f,0.5338777f),
        new Vector2(-0.02700439f,0.280274f),
        new Vector2(-0.02700439f,0.280274f),
        new Vector2(-0.07262512f,0.1644957f),
        new Vector2(-0.08981811f,0.07763611f),
        new Vector2(-0.08153626f,-0.01666931f),
        new Vector2(-0.08153626f,-0.01666931f),
        new Vector2(-0.05853882f,-0.03900887f),
        new Vector2(-0.03383179f,-0.03403565f),
        new Vector2(0.165069f,0.1250484f),
        new Vector2(0.165069f,0.1250484f),
        new Vector2(0.2880725f,0.2473265f),
        new Vector2(0.4130078f,0.3745305f),
        new Vector2(0.5664057f,0.5509415f),
        new Vector2(0.5664057f,0.5509415f),
        new Vector2(0.6569989f,0.6614749f),
        new Vector2(0.6878282f,0.7258734f),
        new Vector2(0.6510379f,0.7590452f),
        new Vector2(0.6418833f,0.7668024f),
        new Vector2(0.6317311f,0.7751877f),
        new Vector2(0.6224933f,0.7826251f),
        new Vector2(0.5964801f,0.8026279f),
        new Vector2(0.5964801f,0.8026279f),
        new Vector2(0.5776758f,0.8162663f),
        new Vector2(0.5776758f,0.8162663f),
        new Vector2(0.4515863f,0.7098173f),
        new Vector2(0.4515863f,0.7098173f),
        new Vector2(0.3132812f,0.5294505f),
        new Vector2(0.3132812f,0.5294505f),
        new Vector2(0.1988354f,0.3561108f),
        new Vector2(0.1988354f,0.3561108f),
        new Vector2(0.1300574f,0.2258525f),
        new Vector2(0.1084796f,0.1847647f),
        new Vector2(0.08711365f,0.1439008f),
        new Vector2(0.06967285f,0.1032874f),
        new Vector2(0.01397522f,-0.02284905f),
        new Vector2(0.0088031f,-0.04531387f),
        new Vector2(-0.000324707f,-0.04902679f),
        new Vector2(-0.005134278f,-0.05624092f),
        new Vector2(-0.0175647f,-0.08769302f),
        new Vector2(-0.0175647f,-0.08769302f),
        new Vector2(-0.0175647f,-0.1229588f),
        new Vector2(-0.0175647f,-0.1229588f),
        new Vector2(-0.0175647f,-0.1738097f),
        new Vector2(-0.0175647f,-0.1738097f),
        new Vector2(-0.02644897f,-0.2087793f),
        new Vector2(-0.02644897f,-0.2087793f),
        new Vector2(-0.03488953f,-0.2357519f),
        new Vector2(-0.04451782f,-0.2601445f),
        new Vector2(-0.0462616f,-0.2727062f),
        new Vector2(-0.04721313f,-0.2798344f),
        new Vector2(-0.04721313f,-0.2879578f),
        new Vector2(-0.04721313f,-0.2879578f),
        new Vector2(-0.04721313f,-0.2925061f),
        new Vector2(-0.04721313f,-0.2925061f),
        new Vector2(-0.04721313f,-0.2925061f),
        new Vector2(-0.04721313f,-0.2925061f),
        new Vector2(-0.04721313f,-0.2925061f),
        new Vector2(-0.04721313f,-0.2925061f),
        new Vector2(-0.04721313f,-0.2925061f),
        new Vector2(-0.04721313f,-0.2925061f),
        new Vector2(-0.04721313f,-0.2925061f),
        new Vector2(-0.04721313f,-0.2925061f),
        new Vector2(-0.04721313f,-0.2925061f),
        new Vector2(-0.04721313f,-0.2925061f),
        new Vector2(-0.04721313f,-0.2925061f),
        new Vector2(-0.04721313f,-0.2925061f),
        new Vector2(-0.04721313f,-0.2925061f),
        new Vector2(-0.04721313f,-0.2925061f),
        new Vector2(-0.04721313f,-0.2925061f),
        new Vector2(-0.02519348f,-0.261797f),
        new Vector2(-0.02519348f,-0.261797f),
        new Vector2(0.01771423f,-0.2007881f),
        new Vector2(0.01771423f,-0.2007881f),
        new Vector2(0.06712097f,-0.1383985f),
        new Vector2(0.1292334f,-0.06983276f),
        new Vector2(0.1632855f,-0.0260566f),
        new Vector2(0.2288751f,0.06760452f),
        new Vector2(0.2874158f,0.174232f),
        new Vector2(0.3211414f,0.2276392f),
        new Vector2(0.3723181f,0.3281128f),
        new Vector2(0.4157422f,0.4011725f),
        new Vector2(0.4331714f,0.4361542f),
        new Vector2(0.4477997f,0.4651599f),
        new Vector2(0.4844537f,0.5910736f),
        new Vector2(0.4844537f,0.5910736f),
        new Vector2(0.4864587f,0.6543515f),
        new Vector2(0.4760315f,0.7012662f),
        new Vector2(0.4703497f,0.7170465f),
        new Vector2(0.4272003f,0.7315106f),
        new Vector2(0.3237756f,0.7405205f),
        new Vector2(0.3237756f,0.7405205f),
        new Vector2(0.2136285f,0.705685f),
        new Vector2(0.03538208f,0.6642798f),
        new Vector2(-0.1273413f,0.6199535f),
        new Vector2(-0.1933874f,0.5970923f),
        new Vector2(-0.3639123f,0.4958728f),
        new Vector2(-0.3639123f,0.4958728f),
        new Vector2(-0.5224152f,0.3489798f),
        new Vector2(-0.5224152f,0.3489798f),
        new Vector2(-0.5637628f,0.2671144f),
        new Vector2(-0.5647131f,0.2258051f),
        new Vector2(-0.5501459f,0.1186127f),
        new Vector2(-0.5369543f,0.09193604f),
        new Vector2(-0.4807074f,0.02799911f),
        new Vector2(-0.4807074f,0.02799911f),
        new Vector2(-0.3937158f,-0.01366547f),
        new Vector2(-0.3937158f,-0.01366547f),
        new Vector2(-0.3260773f,-0.03014534f),
        new Vector2(-0.2625671f,-0.03325073f),
        new Vector2(-0.2032123f,-0.01111282f),
        new Vector2(-0.1379834f,0.02585403f),
        new Vector2(-0.1035242f,0.05876053f),
        new Vector2(-0.06015808f,0.09552094f),
        new Vector2(0.1486896f,0.3358781f),
        new Vector2(0.1486896f,0.3358781f),
        new Vector2(0.246991f,0.4581099f),
        new Vector2(0.2995258f,0.5192734f),
        new Vector2(0.3978015f,0.6280989f),
        new Vector2(0.4939703f,0.7379146f),
        new Vector2(0.5669176f,0.8237746f),
        new Vector2(0.5612219f,0.8276653f),
        new Vector2(0.4848125f,0.8746181f),
        new Vector2(0.4848125f,0.8746181f),
        new Vector2(0.3320369f,0.9432665f),
        new Vector2(0.3320369f,0.9432665f),
        new Vector2(0.02748291f,0.9196617f),
        new Vector2(0.02748291f,0.9196617f),
        new Vector2(-0.3798175f,0.7601947f),
        new Vector2(-0.461922f,0.7197252f),
        new Vector2(-0.538783f,0.6799583f),
        new Vector2(-0.6062458f,0.6402867f),
        new Vector2(-0.7955456f,0.487265f),
        new Vector2(-0.7955456f,0.487265f),
        new Vector2(-0.8288538f,0.4050117f),
        new Vector2(-0.8288538f,0.3826976f),
        new Vector2(-0.8176135f,0.3302106f),
        new Vector2(-0.8176135f,0.3302106f),
        new Vector2(-0.8034704f,0.2869556f),
        new Vector2(-0.7915344f,0.2587758f),
        new Vector2(-0.7298322f,0.1063011f),
        new Vector2(-0.7120648f,0.05975907f),
        new Vector2(-0.6831989f,0.01152466f),
        new Vector2(-0.6505274f,-0.03689575f),
        new Vector2(-0.5740143f,-0.1143944f),
        new Vector2(-0.4612427f,-0.1754132f),
        new Vector2(-0.388277f,-0.1980981f),
        new Vector2(-0.2313617f,-0.2337204f),
        new Vector2(-0.1624316f,-0.242925f),
        new Vector2(-0.09442322f,-0.237883f),
        new Vector2(0.0565564f,-0.184104f),
        new Vector2(0.1426813f,-0.107157f),
        new Vector2(0.4272815f,0.1858997f),
        new Vector2(0.5198816f,0.2970471f),
        new Vector2(0.7086133f,0.6428749f),
        new Vector2(0.7086133f,0.6428749f),
        new Vector2(0.5862427f,0.8101357f),
        new Vector2(0.5862427f,0.8101357f),
        new Vector2(0.4608978f,0.8874531f),
        new Vector2(0.4608978f,0.8874531f),
        new Vector2(0.3641263f,0.9313496f),
        new Vector2(0.1537685f,0.9881068f),
        new Vector2(-0.04566223f,0.9989569f),
        new Vector2(-0.3631561f,0.7505085f),
        new Vector2(-0.5826446f,0.4560085f),
        new Vector2(-0.5826446f,0.4560085f),
        new Vector2(-0.6357538f,0.3558524f),
        new Vector2(-0.6482678f,0.2754291f),
        new Vector2(-0.6401819f,0.1570215f),
        new Vector2(-0.6276104f,0.1264607f),
        new Vector2(-0.6079932f,0.1116692f),
        new Vector2(-0.5454388f,0.06852265f),
        new Vector2(-0.4914014f,0.01849976f),
        new Vector2(-0.4604895f,-0.01392563f),
        new Vector2(-0.3859656f,-0.08062195f),
        new Vector2(-0.3447174f,-0.112822f),
        new Vector2(-0.259295f,-0.1624673f),
        new Vector2(-0.137829f,-0.196991f),
        new Vector2(-0.137829f,-0.196991f),
        new Vector2(-0.05156311f,-0.1886282f),
        new Vector2(-0.003544312f,-0.181195f),
        new Vector2(0.08598511f,-0.1613608f),
        new Vector2(0.1835693f,-0.1198129f),
        new Vector2(0.244043f,-0.08236969f),
        new Vector2(0.305498f,-0.02279167f),
        new Vector2(0.498631f,0.1954755f),
        new Vector2(0.6031213f,0.3943901f),
        new Vector2(0.6503162f,0.5067737f),
        new Vector2(0.6911325f,0.7227281f),
        new Vector2(0.54144f,0.8407394f),
        new Vector2(0.54144f,0.8407394f),
        new Vector2(0.4597052f,0.8880716f),
        new Vector2(0.3947322f,0.9187962f),
        new Vector2(0.3224362f,0.9465912f),
        new Vector2(0.2815738f,0.9595395f),
        new Vector2(0.1225584f,0.9924613f),
        new Vector2(0.05913796f,0.9982498f),
        new Vector2(-0.1932005f,0.9811594f),
        new Vector2(-0.1932005f,0.9811594f),
        new Vector2(-0.5151953f,0.7765291f),
        new Vector2(-0.5653796f,0.6722071f),
        new Vector2(-0.6916272f,0.3753918f),
        new Vector2(-0.6916272f,0.3753918f),
        new Vector2(-0.7579639f,0.08053513f),
        new Vector2(-0.7579639f,0.08053513f),
        new Vector2(-0.6703259f,-0.136068f),
        new Vector2(-0.6703259f,-0.136068f),
        new Vector2(-0.5142749f,-0.178955f),
        new Vector2(-0.5142749f,-0.178955f),
        new Vector2(-0.425166f,-0.1723421f),
        new Vector2(-0.3689404f,-0.1552326f),
        new Vector2(-0.3727515f,-0.1227535f),
        new Vector2(-0.3727515f,-0.1227535f),
        new Vector2(-0.4103528f,-0.095821f),
        new Vector2(-0.4315704f,-0.08188377f),
        new Vector2(-0.469588f,-0.04410477f),
        new Vector2(-0.5101373f,0.003144379f),
        new Vector2(-0.5066425f,0.126626f),
        new Vector2(-0.4931732f,0.1935261f),
        new Vector2(-0.4729865f,0.2599339f),
        new Vector2(-0.454574f,0.3409828f),
        new Vector2(-0.4041461f,0.5213711f),
        new Vector2(-0.3361206f,0.7337025f),
        new Vector2(-0.2712526f,0.9625083f),
        new Vector2(-0.1800061f,0.9836655f),
        new Vector2(-0.115126f,0.9933508f),
        new Vector2(-0.115126f,0.9933508f),
        new Vector2(-0.07531502f,0.9971597f),
        new Vector2(-0.07531502f,0.9971597f),
        new Vector2(-0.05438286f,0.9985202f),
        new Vector2(-0.03330956f,0.9994452f),
        new Vector2(-0.02327362f,0.9997292f),
        new Vector2(-0.01296871f,0.9999159f),
        new Vector2(0.02756981f,0.9996199f),
        new Vector2(0.02756981f,0.9996199f),
        new Vector2(0.04652138f,0.9989174f),
        new Vector2(0.04652138f,0.9989174f),
        new Vector2(0.04711262f,0.9988896f),
        new Vector2(0.04542965f,0.9989674f),
        new Vector2(0.03613121f,0.9993471f),
        new Vector2(0.03613121f,0.9993471f),
        new Vector2(0.001367645f,0.9999991f),
        new Vector2(0.001367645f,0.9999991f),
        new Vector2(-0.04301777f,0.9990742f),
        new Vector2(-0.04301777f,0.9990742f),
        new Vector2(-0.09403534f,0.9955689f),
        new Vector2(-0.09403534f,0.9955689f),
        new Vector2(-0.1318292f,0.9912724f),
        new Vector2(-0.1590646f,0.9872682f),
        new Vector2(-0.1710004f,0.985271f),
        new Vector2(-0.1715891f,0.9851686f),
        new Vector2(-0.1724461f,0.9850191f),
        new Vector2(-0.1700552f,0.9854346f),
        new Vector2(-0.1712729f,0.9852237f),
        new Vector2(-0.1717931f,0.9851331f),
        new Vector2(-0.1726243f,0.9849878f),
        new Vector2(-0.174178f,0.9847142f),
        new Vector2(-0.1749256f,0.9845818f),
        new Vector2(-0.1766736f,0.9842696f),
        new Vector2(-0.184357f,0.9828594f),
        new Vector2(-0.1864556f,0.9824634f),
        new Vector2(-0.1859104f,0.9825667f),
        new Vector2(-0.1862757f,0.9824974f),
        new Vector2(-0.185477f,0.9826486f),
        new Vector2(-0.1779096f,0.9603083f),
        new Vector2(-0.1171509f,0.732583f),
        new Vector2(-0.1171509f,0.732583f),
        new Vector2(-0.05682923f,0.5939693f),
        new Vector2(-0.05682923f,0.5939693f),
        new Vector2(-0.031026f,0.5231097f),
        new Vector2(-0.031026f,0.5231097f),
        new Vector2(-0.03104126f,0.5155823f),
        new Vector2(-0.03104126f,0.5155823f),
        new Vector2(-0.03104126f,0.511034f),
        new Vector2(-0.03104126f,0.5064856f),
        new Vector2(-0.03104126f,0.5064856f),
        new Vector2(-0.03104126f,0.5064856f),
        new Vector2(-0.03104126f,0.5064856f),
        new Vector2(-0.03104126f,0.5064856f),
        new Vector2(-0.02479919f,0.5064856f),
        new Vector2(-0.02479919f,0.5064856f),
        new Vector2(-0.02565064f,0.5064856f),
        new Vector2(-0.02565064f,0.5064856f),
        new Vector2(-0.02565064f,0.5064856f),
        new Vector2(-0.02565064f,0.5064856f),
        new Vector2(-0.02565064f,0.4813155f),
        new Vector2(-0.02565064f,0.4813155f),
        new Vector2(-0.02565064f,0.4643509f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0.04105835f,0.1339438f),
        new Vector2(0.08920594f,0.341096f),
        new Vector2(0.1305286f,0.5366519f),
        new Vector2(0.2493286f,0.7914018f),
        new Vector2(0.2493286f,0.7914018f),
        new Vector2(0.298219f,0.8575888f),
        new Vector2(0.400597f,0.9162543f),
        new Vector2(0.400597f,0.9162543f),
        new Vector2(0.428137f,0.903714f),
        new Vector2(0.4358169f,0.9000354f),
        new Vector2(0.4727091f,0.8812186f),
        new Vector2(0.4727091f,0.8812186f),
        new Vector2(0.5197313f,0.8543298f),
        new Vector2(0.5197313f,0.8543298f),
        new Vector2(0.5758808f,0.8175336f),
        new Vector2(0.5938976f,0.8045407f),
        new Vector2(0.6468683f,0.7626016f),
        new Vector2(0.6468683f,0.7626016f),
        new Vector2(0.705302f,0.708907f),
        new Vector2(0.7274733f,0.686136f),
        new Vector2(0.7743585f,0.5493758f),
        new Vector2(0.7743585f,0.5493758f),
        new Vector2(0.7463989f,0.3674822f),
        new Vector2(0.7463989f,0.3674822f),
        new Vector2(0.7256122f,0.1510422f),
        new Vector2(0.7256122f,0.1510422f),
        new Vector2(0.7278668f,-0.001362915f),
        new Vector2(0.7278668f,-0.001362915f),
        new Vector2(0.7278668f,-0.0669117f),
        new Vector2(0.7278668f,-0.09090996f),
        new Vector2(0.7278668f,-0.07678116f),
        new Vector2(0.7278668f,-0.07678116f),
        new Vector2(0.7278668f,-0.02849502f),
        new Vector2(0.7278668f,0.07863419f),
        new Vector2(0.7278668f,0.1332364f),
        new Vector2(0.7278668f,0.2096021f),
        new Vector2(0.7278668f,0.2577792f),
        new Vector2(0.7278668f,0.2577792f),
        new Vector2(0.7202789f,0.2846986f),
        new Vector2(0.7197809f,0.2989191f),
        new Vector2(0.704646f,0.3258681f),
        new Vector2(0.6842761f,0.3639246f),
        new Vector2(0.6752716f,0.3844179f),
        new Vector2(0.649029f,0.4195743f),
        new Vector2(0.6338257f,0.4321307f),
        new Vector2(0.6208502f,0.446727f),
        new Vector2(0.493465f,0.5083823f),
        new Vector2(0.493465f,0.5083823f),
        new Vector2(0.3945557f,0.514332f),
        new Vector2(0.276814f,0.514332f),
        new Vector2(0.2219104f,0.514332f),
        new Vector2(0.113963f,0.5271958f),
        new Vector2(0.05899353f,0.5385677f),
        new Vector2(-0.04213379f,0.5671542f),
        new Vector2(-0.1713293f,0.6399817f),
        new Vector2(-0.2298468f,0.6803279f),
        new Vector2(-0.2527777f,0.7002447f),
        new Vector2(-0.2747894f,0.7391817f),
        new Vector2(-0.2747894f,0.770918f),
        new Vector2(-0.2747894f,0.7850946f),
        new Vector2(-0.2747894f,0.7989954f),
        new Vector2(-0.2747894f,0.8061581f),
        new Vector2(-0.2747894f,0.8160385f),
        new Vector2(-0.2747894f,0.8160385f),
        new Vector2(-0.2747894f,0.8160385f),
        new Vector2(-0.2747894f,0.8130063f),
        new Vector2(-0.2747894f,0.8130063f),
        new Vector2(-0.2747894f,0.808458f),
        new Vector2(-0.2747894f,0.808458f),
        new Vector2(-0.2747894f,0.808458f),
        new Vector2(-0.2747894f,0.808458f),
        new Vector2(-0.2747894f,0.808458f),
        new Vector2(-0.2747894f,0.808458f),
        new Vector2(-0.2747894f,0.808458f),
        new Vector2(-0.2747894f,0.808458f),
        new Vector2(-0.2747894f,0.7948129f),
        new Vector2(-0.2747894f,0.7948129f),
        new Vector2(-0.2720941f,0.7948129f),
        new Vector2(-0.2720941f,0.7948129f),
        new Vector2(-0.2720941f,0.7948129f),
        new Vector2(-0.2720941f,0.7948129f),
        new Vector2(-0.2720941f,0.7764544f),
        new Vector2(-0.2720941f,0.7764544f),
        new Vector2(-0.2720941f,0.7667648f),
        new Vector2(-0.2667035f,0.769039f),
        new Vector2(-0.2640082f,0.769039f),
        new Vector2(-0.2640082f,0.769039f),
        new Vector2(-0.2503278f,0.7739325f),
        new Vector2(-0.2503278f,0.7739325f),
        new Vector2(-0.2075824f,0.8049724f),
        new Vector2(-0.2075824f,0.8049724f),
        new Vector2(-0.1454163f,0.8433279f),
        new Vector2(-0.1454163f,0.8433279f),
        new Vector2(-0.06434815f,0.8713017f),
        new Vector2(-0.03868897f,0.8836525f),
        new Vector2(0.02675049f,0.9023816f),
        new Vector2(0.02675049f,0.9023816f),
        new Vector2(0.05245239f,0.9167255f),
        new Vector2(0.07365662f,0.9219171f),
        new Vector2(0.094328f,0.9206503f),
        new Vector2(0.094328f,0.9206503f),
        new Vector2(0.1115784f,0.9206503f),
        new Vector2(0.1167529f,0.9148837f),
        new Vector2(0.1236206f,0.9078424f),
        new Vector2(0.1812305f,0.8177873f),
        new Vector2(0.1812305f,0.8177873f),
        new Vector2(0.2208362f,0.7242565f),
        new Vector2(0.2804449f,0.5764926f),
        new Vector2(0.2971942f,0.530359f),
        new Vector2(0.3125287f,0.4858485f),
        new Vector2(0.3378406f,0.4036499f),
        new Vector2(0.3469653f,0.3630511f),
        new Vector2(0.366695f,0.2704004f),
        new Vector2(0.366695f,0.2704004f),
        new Vector2(0.366695f,0.2687216f),
        new Vector2(0.366695f,0.2687216f),
        new Vector2(0.366695f,0.2641733f),
        new Vector2(0.366695f,0.2641733f),
        new Vector2(0.366695f,0.2596249f),
        new Vector2(0.366695f,0.2596249f),
        new Vector2(0.366695f,0.2565927f),
        new Vector2(0.366695f,0.2565927f),
        new Vector2(0.366695f,0.2565927f),
        new Vector2(0.366695f,0.2565927f),
        new Vector2(0.366695f,0.2520444f),
        new Vector2(0.366695f,0.2520444f),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0),
        new Vector2(0,0)
    };
    /// <summary>
    /// Runs once when the component loads, before any Start. The instance slot is settled first;
    /// the scale, the names and the colors do not depend on one another. An exception anywhere in
    /// this method stops the steps after it and leaves their fields null, for example a missing
    /// CanvasScaler, a missing text asset or a malformed color line. Unity logs the error but does
    /// not call Awake again.
    /// </summary>
    private void Awake()
    {
        // The first Values to wake claims the slot. A Values destroyed along with an earlier scene
        // also compares equal to null here, so that case is handled the same as an empty slot.
        if (instance == null)
        {
            // From here on every access through Values.instance reaches this component and the
            // inspector values stored on it.
            instance = this;
        }
        else
        {
            // Removes the whole GameObject, not only this component, so every other component
            // attached to a duplicate Values object goes with it. Keep Values on its own object if
            // other components there must survive.
            Destroy(this.gameObject);
        }

        // Ratio of the CanvasScaler's reference height to the current screen height in pixels.
        // With a reference height of 1920 on a 1080-pixel screen, 1920 / 1080 ≈ 1.778, so a length
        // of 100 screen pixels matches about 177.8 reference units. The ratio is computed once
        // here, so a later change of Screen.height is not reflected. This is float division, so a
        // screen height of 0 gives Infinity instead of throwing.
        scale = canvasScaler.referenceResolution.y / Screen.height;

        // Fills names from the name-list text asset. If this throws, the color lists below are
        // never built.
        ReadNames();
        // Builds both colors and colorBuffer from the hex-colors text asset in a single pass.
        ColorList();
    }
    /// <summary>
    /// Backing value for Scale. It is private and not serialized, so the inspector never sets it,
    /// and it stays 0 until Awake computes it.
    /// </summary>
    private float scale;
    /// <summary>
    /// Cross Promosyon Ayarları
    /// </summary>
    #region Cross Promotion Settings
    [Header("Cross Promotion Settings")]
    [SerializeField]
    private float crossPromotionTimeOut;

    /// <summary>
    /// Read-only access to the ratio computed in Awake; a read made before Awake returns 0.
    /// </summary>
    public float Scale
    {
        get
        {
            return scale;
        }
    }
    /// <summary>
    /// Returns the inspector value exactly as entered; nothing here converts units or checks for
    /// zero or negative values.
    /// </summary>
    public float CrossPromotionTimeOut
    {
        get
        {
            return crossPromotionTimeOut;
        }
    }
    #endregion
    /// <summary>
    /// Area Ayarları
    /// </summary>
    #region Area Settings
    [Header("Area Settings")]
    [SerializeField]
    private float areaSize;

    /// <summary>
    /// Read-only inspector value with no range check, so 0 or a negative entry reaches callers
    /// unchanged.
    /// </summary>
    public float AreaSize
    {
        get
        {
            return areaSize;
        }

    }
    #endregion
    /// <summary>
    /// Hero Ayarları
    /// </summary>
    #region Hero Settings
    [Header("Hero Settings")]
    [SerializeField]
    private int playerCount;
    /// <summary>
    /// bigAICount, mediumAICount and playerCount are separate inspector ints. Nothing here enforces
    /// a total, a maximum or a non-negative value.
    /// </summary>
    [SerializeField]
    private int bigAICount;
    [SerializeField]
    private int mediumAICount;
    /// <summary>
    /// Runtime-only slot, not serialized. It starts at -1 and changes only through the PlayerIndex
    /// setter. Code that uses it as an array or list index must allow for -1 until something
    /// assigns it, or the lookup throws.
    /// </summary>
    private int playerIndex = -1;
    /// <summary>
    /// Float factor returned unchanged by HeroSpeedMul. In a product, 1 leaves the other operand as
    /// is and 0 zeroes it; no lower or upper bound is applied.
    /// </summary>
    [SerializeField]
    private float heroSpeedMul;
    /// <summary>
    /// Player name kept in PlayerPrefs rather than in a field, so it survives restarts and every
    /// Values instance sees the same value.
    /// </summary>
    [HideInInspector]
    public string PlayerName
    {
        // Returns a fixed default string when the key has never been written. Each read queries
        // PlayerPrefs again instead of caching the value.
        get { return PlayerPrefs.GetString("PlayerName", "twix.io"); }
        // Writes straight to PlayerPrefs under the same key the getter reads. Unity writes
        // PlayerPrefs to disk on a normal quit or on PlayerPrefs.Save, so a crash right after
        // setting the name can lose it.
        set { PlayerPrefs.SetString("PlayerName", value); }
    }
    /// <summary>
    /// minimumPlayerMass and maximumPlayerMass are independent inspector ints. Nothing checks that
    /// the minimum is below the maximum, so entries entered the wrong way round reach callers as
    /// they are.
    /// </summary>
    [SerializeField]
    private int minimumPlayerMass;
    [SerializeField]
    private int maximumPlayerMass;
    /// <summary>
    /// Float returned unchanged by MinSpawnDistance; 0 is accepted because no lower bound is
    /// applied.
    /// </summary>
    [SerializeField]
    private float minSpawnDistance;
    /// <summary>
    /// Float returned unchanged by AttackForce; its sign and size are whatever the inspector holds.
    /// </summary>
    [SerializeField]
    private float attackForce;

    /// <summary>
    /// Float returned unchanged by WinPointDelay; nothing here turns it into a timer or clamps it.
    /// </summary>
    [SerializeField]
    private float winPointDelay;
    /// <summary>
    /// Each Hero Settings property is a getter over its matching serialized field. An inspector
    /// edit made during play mode in the editor is seen by the next read.
    /// </summary>
    public int PlayerCount
    {
        get
        {
            return playerCount;
        }
    }

    /// <summary>
    /// Getter over bigAICount with no validation.
    /// </summary>
    public int BigAICount
    {
        get
        {
            return bigAICount;
        }
    }

    /// <summary>
    /// Getter over mediumAICount with no validation.
    /// </summary>
    public int MediumAICount
    {
        get
        {
            return mediumAICount;
        }
    }

    /// <summary>
    /// The only Hero Settings property with a setter. Any script can overwrite the index, and the
    /// last write wins without validation.
    /// </summary>
    public int PlayerIndex
    {
        get
        {
            return playerIndex;
        }
        set
        {
            playerIndex = value;
        }
    }

    /// <summary>
    /// Getter over heroSpeedMul; each read returns the current field value.
    /// </summary>
    public float HeroSpeedMul
    {
        get
        {
            return heroSpeedMul;
        }
    }

    /// <summary>
    /// Getter over minimumPlayerMass; it is not compared with MaximumPlayerMass.
    /// </summary>
    public int MinimumPlayerMass
    {
        get
        {
            return minimumPlayerMass;
        }
    }

    /// <summary>
    /// Getter over maximumPlayerMass; it is not compared with MinimumPlayerMass.
    /// </summary>
    public int MaximumPlayerMass
    {
        get
        {
            return maximumPlayerMass;
        }
    }

    public float MinSpawnDistance
    {
        get
        {
            return minSpawnDistance;
        }

    }

    public float AttackForce
    {
        get
        {
            return attackForce;
        }
    }

    public float WinPointDelay
    {
        get
        {
            return winPointDelay;
        }
    }

    #endregion
    /// <summary>
    /// Hammer Ayarları
    /// </summary>
    #region Hammer Settings
    [Header("Hammer Settings")]
    [SerializeField]
    private float hammerScaleDownRate;
    /// <summary>
    /// Both hammer values are plain inspector floats; their scale and meaning are set by the
    /// scripts that read them.
    /// </summary>
    [SerializeField]
    private float hammerHitRange;

    /// <summary>
    /// Getter over hammerScaleDownRate, returned without clamping.
    /// </summary>
    public float HammerScaleDownRate
    {
        get
        {
            return hammerScaleDownRate;
        }
    }

    /// <summary>
    /// Getter over hammerHitRange, returned without clamping; a 0 entry stays 0.
    /// </summary>
    public float HammerHitRange
    {
        get
        {
            return hammerHitRange;
        }
    }
    #endregion
    /// <summary>
    /// Squarecik Ayarları
    /// </summary>
    #region Squarecik Settings
    [Header("Squarecik Settings")]
    [SerializeField]
    private int squarecikBufferCount;
    /// <summary>
    /// squarecikBufferCount, squarecikCount and initialSquarecikCount are separate inspector ints.
    /// No relation between them is checked here, such as the initial count not exceeding the total.
    /// </summary>
    [SerializeField]
    private int squarecikCount;
    [SerializeField]
    private int initialSquarecikCount;
    /// <summary>
    /// Int, so the generation rate is always a whole number, while squarecikGenerationTime is a
    /// float and can hold fractions.
    /// </summary>
    [SerializeField]
    private int squarecikGenerationRate;
    /// <summary>
    /// Float timing value paired with the int rate above; the two are stored and returned
    /// independently.
    /// </summary>
    [SerializeField]
    private float squarecikGenerationTime;

    /// <summary>
    /// Getter over squarecikBufferCount.
    /// </summary>
    public int SquarecikBufferCount
    {
        get
        {
            return squarecikBufferCount;
        }
    }

    public int SquarecikCount
    {
        get
        {
            return squarecikCount;
        }
    }

    /// <summary>
    /// Getter over initialSquarecikCount; it is not compared with SquarecikCount.
    /// </summary>
    public int InitialSquarecikCount
    {
        get
        {
            return initialSquarecikCount;
        }
    }

    public int SquarecikGenerationRate
    {
        get
        {
            return squarecikGenerationRate;
        }
    }

    public float SquarecikGenerationTime
    {
        get
        {
            return squarecikGenerationTime;
        }
    }
    #endregion
    /// <summary>
    /// Camera Ayarları
    /// </summary>
    #region Camera Settings
    [Header("Camera Settings")]
    [SerializeField]
    private float minimumCameraSize;
    /// <summary>
    /// No check that maximumCameraSize is at least minimumCameraSize; the two are returned as
    /// entered.
    /// </summary>
    [SerializeField]
    private float maximumCameraSize;
    /// <summary>
    /// Inspector-edited float array. Unity deserializes an array with no entries as empty rather
    /// than null, so readers should check Length before indexing.
    /// </summary>
    [SerializeField]
    private float[] cameraResizeValues;
    /// <summary>
    /// Float returned unchanged by ZoomSpeed; 0 is accepted.
    /// </summary>
    [SerializeField]
    private float zoomSpeed;

    public float MinimumCameraSize
    {
        get
        {
            return minimumCameraSize;
        }
    }

    public float MaximumCameraSize
    {
        get
        {
            return maximumCameraSize;
        }
    }

    /// <summary>
    /// Returns the serialized array itself, not a copy. Writing an element through this property
    /// changes the value every other reader sees, and in play mode in the editor the change also
    /// shows in the inspector.
    /// </summary>
    public float[] CameraResizeValues
    {
        get
        {
            return cameraResizeValues;
        }
    }

    public float ZoomSpeed
    {
        get
        {
            return zoomSpeed;
        }
    }
    #endregion
    /// <summary>
    /// Wanna Rate Popup Ayarları
    /// </summary>
    #region Wanna Rate Popup Settings
    [Header("Wanna Rate Popup Settings")]
    public RatePopupValues rate;

    #endregion
    /// <summary>
    /// Later Rate Ayarları
    /// </summary>
    #region Later Rate Settings
    [Header("Later Rate Settings")]
    public RatePopupValues laterRate;
    #endregion
    /// <summary>
    /// Name ve Color Listleri
    /// </summary>
    #region Name And Color Lists
    string[] names;
    /// <summary>
    /// Working color list filled alongside colors in ColorList. It has a public setter, so other
    /// scripts may replace the whole list, while colors keeps the list that was loaded.
    /// </summary>
    List<Color> colorBuffer;

    /// <summary>
    /// Full color list from the hex-colors asset, in file order. It has no setter, but callers can
    /// still change the returned List in place.
    /// </summary>
    List<Color> colors;

    /// <summary>
    /// Returns the array filled by ReadNames, or null before Awake. The array is shared rather than
    /// copied, so element writes affect all readers.
    /// </summary>
    public string[] Names
    {
        get
        {
            return names;
        }
    }

    /// <summary>
    /// Getter and setter both pass the list reference straight through; the list is never cloned.
    /// </summary>
    public List<Color> ColorBuffer
    {
        get
        {
            return colorBuffer;
        }

        // Any list is accepted, including null; the next reader then gets exactly what was
        // assigned.
        set
        {
            colorBuffer = value;
        }
    }

    /// <summary>
    /// Getter only, yet the List is returned by reference, so Add, Remove or element writes through
    /// it change the list for every reader.
    /// </summary>
    public List<Color> Colors
    {
        get
        {
            return colors;
        }
    }

    /// <summary>
    /// Saved color choice, kept in PlayerPrefs under its own key, so it persists across sessions
    /// independently of the colors list loaded each run.
    /// </summary>
    public int SelectedColorIndex
    {
        // Defaults to 17 when no choice has been saved. Nothing checks the value against
        // Colors.Count, so with a hex-colors file of 17 lines, which gives indices 0 to 16, the
        // default points past the end.
        get { return PlayerPrefs.GetInt("SelectedColorIndex", 17); }
        // Stores any int, including negatives, without validation.
        set { PlayerPrefs.SetInt("SelectedColorIndex", value); }
    }
    #endregion
    /// <summary>
    /// LOD Ayarları
    /// </summary>
    #region LOD Settings
    [Header("LOD Distance Multiplier")]
    [SerializeField]
    private float lODDistance;
    /// <summary>
    /// A second LOD float kept apart from lODDistance; the two are returned unchanged and are not
    /// compared with each other.
    /// </summary>
    [SerializeField]
    private float lOD0Distance;

    /// <summary>
    /// Getter over lODDistance.
    /// </summary>
    public float LODDistance
    {
        get
        {
            return lODDistance;
        }
    }

    /// <summary>
    /// Getter over lOD0Distance.
    /// </summary>
    public float LOD0Distance
    {
        get
        {
            return lOD0Distance;
        }

    }
    #endregion
    /// <summary>
    /// AI Timer Ayarları
    /// </summary>
    #region AI Timer Settings
    [Header("AI Timer")]
    [SerializeField]
    private int dontApproachToPlayerTimer;

    /// <summary>
    /// Int getter, so the timer value can only be a whole number.
    /// </summary>
    public int DontApproachToPlayerTimer
    {
        get
        {
            return dontApproachToPlayerTimer;
        }
    }
    #endregion
    /// <summary>
    /// AI View Range Ayarları
    /// </summary>
    #region AI View Range Settings
    [Header("AI View Range")]
    [SerializeField]
    private int levelOneDistance;
    /// <summary>
    /// The nine view-range values are separate ints rather than an array. Adding a level means
    /// adding a field and a property, and scripts choose a level by calling the matching property.
    /// </summary>
    [SerializeField]
    private int levelTwoDistance;
    [SerializeField]
    private int levelThreeDistance;
    [SerializeField]
    private int levelFourDistance;
    [SerializeField]
    private int levelFiveDistance;
    [SerializeField]
    private int levelSixDistance;
    [SerializeField]
    private int levelSevenDistance;
    [SerializeField]
    private int levelEightDistance;
    [SerializeField]
    private int levelNineDistance;

    /// <summary>
    /// Like the other LevelNDistance properties, a getter over its field with no range check.
    /// </summary>
    public int LevelOneDistance
    {
        get
        {
            return levelOneDistance;
        }
    }

    public int LevelTwoDistance
    {
        get
        {
            return levelTwoDistance;
        }
    }

    public int LevelThreeDistance
    {
        get
        {
            return levelThreeDistance;
        }
    }

    public int LevelFourDistance
    {
        get
        {
            return levelFourDistance;
        }
    }

    public int LevelFiveDistance
    {
        get
        {
            return levelFiveDistance;
        }
    }

    public int LevelSixDistance
    {
        get
        {
            return levelSixDistance;
        }
    }

    public int LevelSevenDistance
    {
        get
        {
            return levelSevenDistance;
        }
    }

    public int LevelEightDistance
    {
        get
        {
            return levelEightDistance;
        }
    }

    public int LevelNineDistance
    {
        get
        {
            return levelNineDistance;
        }
    }
    #endregion
    /// <summary>
    /// AI Point Ayarları
    /// </summary>
    #region AI Point Settings
    [Header("AI Point Range")]
    [SerializeField]
    private int levelOnePoint;
    /// <summary>
    /// There are ten point fields, one more than the nine view-range fields, so a level-ten point
    /// value exists with no level-ten distance.
    /// </summary>
    [SerializeField]
    private int levelTwoPoint;
    [SerializeField]
    private int levelThreePoint;
    [SerializeField]
    private int levelFourPoint;
    [SerializeField]
    private int levelFivePoint;
    [SerializeField]
    private int levelSixPoint;
    [SerializeField]
    private int levelSevenPoint;
    [SerializeField]
    private int levelEightPoint;
    [SerializeField]
    private int levelNinePoint;
    [SerializeField]
    private int levelTenPoint;

    /// <summary>
    /// Getter over levelOnePoint; like the other point getters, it returns the inspector int
    /// unchanged.
    /// </summary>
    public int LevelOnePoint
    {
        get
        {
            return levelOnePoint;
        }
    }

    public int LevelTwoPoint
    {
        get
        {
            return levelTwoPoint;
        }
    }

    public int LevelThreePoint
    {
        get
        {
            return levelThreePoint;
        }
    }

    public int LevelFourPoint
    {
        get
        {
            return levelFourPoint;
        }
    }

    public int LevelFivePoint
    {
        get
        {
            return levelFivePoint;
        }
    }

    public int LevelSixPoint
    {
        get
        {
            return levelSixPoint;
        }
    }

    public int LevelSevenPoint
    {
        get
        {
            return levelSevenPoint;
        }
    }

    public int LevelEightPoint
    {
        get
        {
            return levelEightPoint;
        }
    }

    public int LevelNinePoint
    {
        get
        {
            return levelNinePoint;
        }
    }

    /// <summary>
    /// Last of the point properties; it has no distance property to pair with.
    /// </summary>
    public int LevelTenPoint
    {
        get
        {
            return levelTenPoint;
        }
    }

    #endregion
    /// <summary>
    /// AI Growth Rate Ayarları
    /// </summary>
    #region AI Growth Rate Settings
    [Header("AI Growth Rates ")]
    [SerializeField]
    private float minGrowth;
    /// <summary>
    /// minGrowth and maxGrowth are independent floats, and nothing here puts them in order.
    /// </summary>
    [SerializeField]
    private float maxGrowth;
    /// <summary>
    /// Int, so only whole values are stored.
    /// </summary>
    [SerializeField]
    private int secondPerUpdate;

    public float MinGrowth
    {
        get
        {
            return minGrowth;
        }
    }

    public float MaxGrowth
    {
        get
        {
            return maxGrowth;
        }
    }

    /// <summary>
    /// Getter over secondPerUpdate; 0 is returned as is.
    /// </summary>
    public int SecondPerUpdate
    {
        get
        {
            return secondPerUpdate;
        }
    }
    #endregion

    #region Name And Color List Methods
    /// <summary>
    /// Loads a TextAsset named name-list from any Resources folder and splits its text into the
    /// names array, one entry per line. It runs only from Awake.
    /// </summary>
    private void ReadNames()
    {
        // Resources.Load returns null when no asset has this name, and the as cast also gives null
        // for an asset that is not text. Either way the next line throws NullReferenceException
        // inside Awake.
        TextAsset textAsset = Resources.Load("name-list") as TextAsset;

        // Splits on '\n' only. In a file saved with \r\n endings each name keeps a trailing '\r',
        // and a final newline adds one more entry of length zero; for example "A\nB\n" splits into
        // three entries.
        names = textAsset.text.Split('\n');
    }

    /// <summary>
    /// Loads the hex-colors text asset and turns each line into a Color stored in two parallel
    /// lists. It runs only from Awake, after ReadNames.
    /// </summary>
    private void ColorList()
    {
        // Fails the same way as in ReadNames when the asset is missing or is not text: the Split
        // on the next line throws.
        TextAsset textAsset = Resources.Load("hex-colors") as TextAsset;

        // Same '\n' split as for names. A trailing newline produces a last line of length zero,
        // which HexToColor cannot parse, so the loop throws when it reaches that line.
        string[] buffer = textAsset.text.Split('\n');

        // Both lists are created here, so they are null until this method runs.
        colors = new List<Color>();

        // A separate List instance from colors, so later changes to one list do not affect the
        // other.
        colorBuffer = new List<Color>();

        Color tmp;

        // Walks the lines in file order, so index i in both lists holds the color from line i of
        // the asset.
        for (int i = 0; i < buffer.Length; i++)
        {
            // Parses before adding, so a line that throws leaves both lists holding only the lines
            // before it.
            tmp = HexToColor(buffer[i]);

            colors.Add(tmp);

            // Color is a struct, so colorBuffer gets its own copy of each value. The two lists
            // start out equal but are separate objects.
            colorBuffer.Add(tmp);
        }
    }

    /// <summary>
    /// Turns a line of the form #RRGGBB into an opaque Color. Character 0 is skipped without being
    /// checked, and characters after index 6 are ignored, which is why a trailing '\r' does no
    /// harm. For example "#FF8000" gives r=255, g=128, b=0, which converts to about (1.0, 0.502,
    /// 0.0, 1.0).
    /// </summary>
    Color HexToColor(string hex)
    {
        // Each Substring takes two characters. A string shorter than 7 characters throws
        // ArgumentOutOfRangeException, and a pair with a non-hex character, such as "GZ", throws
        // FormatException from byte.Parse.
        byte r = byte.Parse(hex.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
        // Characters 3 and 4 form the green byte; "80" parses to 128.
        byte g = byte.Parse(hex.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
        // Characters 5 and 6 form the blue byte, the last part read; anything after it is never
        // looked at.
        byte b = byte.Parse(hex.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);
        // Alpha is fixed at 255, so an alpha pair in the text, as in #RRGGBBAA, is ignored. The
        // Color32 converts implicitly to the Color return type by dividing each channel by 255.
        return new Color32(r, g, b, 255);
    }
    #endregion
}

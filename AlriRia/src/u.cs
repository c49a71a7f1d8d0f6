/// <summary>
/// The program's hidden-string table. A placeholder: each number gives an opaque token made from
/// the number alone ("#" and the number); no string is decoded.
/// </summary>
static class u {
    internal static string ib(int p_Id) {
        return "#"+p_Id.ToString();
    }
}

namespace Content.V1Beta2
{
    public partial class Dependency
    {

    }
}

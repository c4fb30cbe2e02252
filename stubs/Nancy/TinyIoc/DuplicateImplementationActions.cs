// Stand-in for Nancy's TinyIoC: what AutoRegister does when one contract has several implementations.
namespace Nancy.TinyIoc
{
    public enum DuplicateImplementationActions
    {
        RegisterSingle,
        RegisterMultiple,
        Fail
    }
}

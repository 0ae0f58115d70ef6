/*
 * Assigns fixed, consecutive values 0 to 12 to thirteen tree-node check icon states, covering
 * branches and leaves, disabled forms, loading and a question mark.
 */
namespace OrgCertificate
{
    /// <summary>
    /// 树节点勾选图标
    /// </summary>
    public enum TreeNodeCheckImage
    {
        CheckedBranch = 0,
        UnCheckedBranch = 1,
        CheckedLeaf = 2,
        UnCheckedLeaf = 3,
        BranchLine = 4,
        LeafLine = 5,
        DisCheckedBranch = 6,
        DisCheckedLeaf = 7,
        Loading = 8,
        CheckedDisEnable = 9,
        QuestionMark = 10,
        NotInformationButton = 11,
        DisChecked = 12,
    }
}

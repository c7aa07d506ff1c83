// Client side of MultiselectDropDownListBox: each function takes the prefix
// ClientID + "_" that the control's code-behind passes.
function MSDDLB_Part(prefix, name) {
    return document.getElementById(prefix + name);
}

function OpenCheckListBox(prefix) {
    var div = MSDDLB_Part(prefix, "MSDDLB_div");
    var iframe = MSDDLB_Part(prefix, "MSDDLB_iframe");
    var open = div.style.display == "none";
    div.style.display = iframe.style.display = open ? "block" : "none";
    if (open) {
        iframe.style.width = div.offsetWidth + "px";
        iframe.style.height = div.offsetHeight + "px";
    }
}

function CheckedIndexChanged(e, prefix) {
    var target = e ? e.target || e.srcElement : null;
    if (!target || target.tagName == "LABEL") return;
    var boxes = MSDDLB_Part(prefix, "MSDDLB_cblst").getElementsByTagName("input");
    var row = target.closest("tr");
    var clicked = row ? row.getElementsByTagName("input")[0] : null;
    var texts = [], all = null;
    for (var i = 0; i < boxes.length; i++) {
        var text = boxes[i].parentNode.getElementsByTagName("label")[0].innerText;
        if (text.toUpperCase() == "ALL") { all = boxes[i]; continue; }
        if (clicked && clicked == all) boxes[i].checked = all.checked;
        else if (all && !boxes[i].checked) all.checked = false;
        if (boxes[i].checked) texts.push(text);
    }
    var value = all && all.checked ? "ALL" : texts.length ? texts.join(",") : "Please select...";
    MSDDLB_Part(prefix, "MSDDLB_txtbox").value = MSDDLB_Part(prefix, "HdnField").value = value;
}

function ChangeColor(index, prefix, flag) {
    var row = MSDDLB_Part(prefix, "MSDDLB_cblst_" + index).closest("tr");
    if (flag) row.className = row.className == "ItemUnSelected" ? "ItemSelected" : "ItemUnSelected";
}

function RowClicked(e, index, prefix) {
    var target = e ? e.target || e.srcElement : null;
    if (target && (target.tagName == "INPUT" || target.tagName == "LABEL")) return;
    var box = MSDDLB_Part(prefix, "MSDDLB_cblst_" + index);
    box.checked = !box.checked;
}

function OnKeyPress(prefix, e) {
    var event = window.event;
    if (event && event.keyCode == 13 && MSDDLB_Part(prefix, "MSDDLB_div").style.display != "none") {
        event.preventDefault();
        OpenCheckListBox(prefix);
    }
}

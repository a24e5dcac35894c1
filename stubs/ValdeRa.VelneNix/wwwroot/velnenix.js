// Stand-in for the component library's script: the browser side of the rich text and markdown
// editors, loaded as a module through JS interop.
export function richTextInit(element, html, dotnet) {
    element.innerHTML = html || "";
    element.addEventListener("input", () => dotnet.invokeMethodAsync("OnContentChanged", element.innerHTML));
}

export function richTextSetHtml(element, html) {
    if (element.innerHTML !== html) {
        element.innerHTML = html || "";
    }
}

export function richTextExec(element, command) {
    element.focus();
    if (command === "createLink") {
        const url = window.prompt("Link address", "https://");
        if (!url) {
            return element.innerHTML;
        }
        document.execCommand(command, false, url);
    } else {
        document.execCommand(command, false, null);
    }
    return element.innerHTML;
}

export function textSelection(element) {
    return [element.selectionStart, element.selectionEnd];
}

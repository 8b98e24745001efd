// The client side of SuperGrid.GridExtender. Its PreRender writes one new SuperGrid(...) per
// extended DataGrid, the arguments in the order of IterateGrids; each submit calls SG_Submit, which
// writes into the extender's hidden field what the server reads back: the rows to save
// (SaveGridDataEventArgs) and, after |PostData|, each grid's active key, sorted columns and
// selected keys (LoadGridData). A row's key is the text of its first data cell. The styling and
// client event options are taken and not used.
var SG_Grids = [];

function SuperGrid(extenderId, gridId, clientId, showFooter, allowPaging, showRowHeader, rowHeaderSelectable,
    rowHeaderCheckEvent, rowHeaderCss, gridHeight, gridWidth, autoWidth, rowHeight, pageSize, currentPageIndex,
    pageCount, resizable, noRecordsMessage, noRecordsMessageCss, selectType, rowHoverCss, cellHoverCss,
    rowSelectCss, cellSelectCss, cellClickEvent, cellDoubleClickEvent, cellMouseOver, cellMouseOut, editMode,
    cellEndEditEvent, beforeCellEndEditEvent, beginCellEditEvent, beforeCellEditEvent, onSaveDataEvent,
    onAddDataEvent, onDeleteDataEvent, onError, saveMode, firstRecordIsTemplate, toolBarEnabled, toolBarPosition,
    pagerButtons, addButton, insertButton, deleteButton, saveButton, addedRowCss, deleteRowCss, enableSorting,
    title, beforeSaveData, gridLoaded) {
    var grid = this, table = document.getElementById(clientId), i;
    this.field = document.getElementById(extenderId);
    this.id = gridId;
    this.table = table;
    this.active = null;
    this.sortedCols = table.getAttribute('SortedCols') || '';
    this.selected = table.getAttribute('SelectedKeys') || ',';
    this.rowHeader = showRowHeader;
    this.selectable = showRowHeader && rowHeaderSelectable;
    this.editable = editMode != 'None';
    // The header row comes first; the footer and the grid's own pager, where the grid has them, last.
    this.header = table.rows[0];
    this.rows = [].slice.call(table.rows, 1, table.rows.length - (showFooter ? 1 : 0) - (allowPaging ? 1 : 0));
    if (showRowHeader)
        for (i = 0; i < table.rows.length; i++) table.rows[i].insertCell(0);
    if (enableSorting)
        for (i = this.first(); i < this.header.cells.length; i++) this.sortLink(this.header.cells[i]);
    for (i = 0; i < this.rows.length; i++) this.setup(this.rows[i], '');
    if (toolBarEnabled) {
        var bar = document.createElement('div');
        if (pagerButtons) {
            // The toolbar's pager takes the place of the grid's own.
            table.rows[table.rows.length - 1].style.display = 'none';
            this.button(bar, 'First', function () { grid.page('First', ''); });
            this.button(bar, 'Prev', function () { grid.page('Prev', ''); });
            var list = bar.appendChild(document.createElement('select'));
            for (i = 0; i < pageCount; i++) list.options.add(new Option(i + 1, i, false, i == currentPageIndex));
            list.onchange = function () { grid.page('List', '$' + list.value); };
            this.button(bar, 'Next', function () { grid.page('Next', ''); });
            this.button(bar, 'Last', function () { grid.page('Last', ''); });
        }
        if (addButton) this.button(bar, 'Add', function () { grid.add(); });
        if (deleteButton) this.button(bar, 'Delete', function () { grid.remove(); });
        if (saveButton) this.button(bar, 'Save', function () { SG_PostBack(grid, 'SG_' + grid.id, 'SGSave$' + grid.id); });
        table.parentNode.insertBefore(bar, toolBarPosition == 'Top' ? table : table.nextSibling);
    }
    SG_Grids.push(this);
}

// The index of the first data cell: the row header, where shown, stands before it.
SuperGrid.prototype.first = function () {
    return this.rowHeader ? 1 : 0;
};

SuperGrid.prototype.values = function (row) {
    var values = [];
    for (var i = this.first(); i < row.cells.length; i++) values.push(row.cells[i].textContent.trim());
    return values;
};

SuperGrid.prototype.key = function (row) {
    return this.values(row)[0];
};

// A data row: its state ('' as loaded, 'E' edited, 'A' added, 'D' deleted), its row header's
// check box and its editable cells; a click makes it the active row.
SuperGrid.prototype.setup = function (row, state) {
    var grid = this;
    row.sgState = state;
    row.onclick = function () { grid.active = row; };
    if (this.selectable) {
        var check = row.cells[0].appendChild(document.createElement('input'));
        check.type = 'checkbox';
        check.checked = this.key(row) != '' && this.selected.indexOf(',' + this.key(row) + ',') >= 0;
        check.onclick = function () {
            var key = grid.key(row);
            grid.selected = check.checked ? grid.selected + key + ',' : grid.selected.replace(',' + key + ',', ',');
        };
        row.sgCheck = check;
    }
    if (this.editable)
        for (var i = this.first(); i < row.cells.length; i++) {
            row.cells[i].contentEditable = 'true';
            row.cells[i].oninput = function () { row.sgState = row.sgState || 'E'; };
        }
};

SuperGrid.prototype.sortLink = function (cell) {
    var grid = this, column = cell.textContent.trim(), link = document.createElement('a');
    link.href = '#';
    link.textContent = column;
    link.onclick = function () {
        grid.sortedCols = grid.sortedCols == column ? column + ' DESC' : column;
        SG_PostBack(grid, 'SG_SortLink', 'SGSort$' + grid.id + '$' + grid.sortedCols);
        return false;
    };
    cell.textContent = '';
    cell.appendChild(link);
};

SuperGrid.prototype.button = function (bar, text, click) {
    var button = bar.appendChild(document.createElement('input'));
    button.type = 'button';
    button.value = text;
    button.onclick = click;
};

SuperGrid.prototype.page = function (move, index) {
    SG_PostBack(this, 'SG_' + this.id, 'SGPaging$' + move + '$' + this.id + index);
};

// A new empty row after the last data row.
SuperGrid.prototype.add = function () {
    var last = this.rows.length ? this.rows[this.rows.length - 1] : this.header;
    var row = this.table.insertRow(last.rowIndex + 1);
    for (var i = 0; i < this.header.cells.length; i++) row.insertCell(-1);
    this.setup(row, 'A');
    this.rows.push(row);
};

// Deletes the rows checked in the row header, or else the active row: an added row goes, a
// loaded one is hidden and posted as deleted.
SuperGrid.prototype.remove = function () {
    var checked = this.rows.filter(function (row) { return row.sgState != 'D' && row.sgCheck && row.sgCheck.checked; });
    if (checked.length == 0 && this.active && this.active.sgState != 'D') checked = [this.active];
    for (var i = 0; i < checked.length; i++) {
        var row = checked[i];
        if (row.sgCheck && row.sgCheck.checked) row.sgCheck.click();
        if (row.sgState == 'A') {
            this.rows.splice(this.rows.indexOf(row), 1);
            row.parentNode.removeChild(row);
        } else {
            row.sgState = 'D';
            row.style.display = 'none';
        }
        if (row == this.active) this.active = null;
    }
};

function SG_PostBack(grid, target, argument) {
    var form = grid.field.form;
    if (form.onsubmit && form.onsubmit() == false) return;
    SG_Field(form, '__EVENTTARGET').value = target;
    SG_Field(form, '__EVENTARGUMENT').value = argument;
    form.submit();
}

function SG_Field(form, name) {
    var field = form.elements[name];
    if (!field) {
        field = form.appendChild(document.createElement('input'));
        field.type = 'hidden';
        field.name = name;
    }
    return field;
}

// Each extender's field: <grid>||E%%v1%%v2||A%%...||D%%... per grid with changed rows, joined by
// $$, then |PostData| and <grid>{<activeKey>##<sortedCols>##,<key>,<key>,} per grid, joined by &&.
function SG_Submit() {
    var i, j, grid, rows;
    for (i = 0; i < SG_Grids.length; i++) {
        SG_Grids[i].field.sgSave = [];
        SG_Grids[i].field.sgPost = [];
    }
    for (i = 0; i < SG_Grids.length; i++) {
        grid = SG_Grids[i];
        rows = '';
        for (j = 0; j < grid.rows.length; j++)
            if (grid.rows[j].sgState) rows += '||' + grid.rows[j].sgState + '%%' + grid.values(grid.rows[j]).join('%%');
        if (rows) grid.field.sgSave.push(grid.id + rows);
        grid.field.sgPost.push(grid.id + '{' + (grid.active ? grid.key(grid.active) : '') + '##' + grid.sortedCols + '##' + grid.selected + '}');
    }
    for (i = 0; i < SG_Grids.length; i++)
        SG_Grids[i].field.value = SG_Grids[i].field.sgSave.join('$$') + '|PostData|' + SG_Grids[i].field.sgPost.join('&&');
}

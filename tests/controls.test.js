const { test, before, after } = require('node:test');
const assert = require('node:assert');
const { start } = require('./server');

let site, page;
before(async () => { site = await start('ControlCalls.aspx'); });
after(() => site.stop());

// Opens the test page with ?call=..., and gives its result label.
async function call(name) {
    page = await site.browser.newPage();
    await page.goto(site.url + 'ControlCalls.aspx?call=' + name);
    return page.textContent('[id$=lblResult]');
}
const part = name => `[id$=multiselect_${name}]`;
const checked = () => page.$$eval(part('MSDDLB_cblst') + ' input', boxes => boxes.map(b => b.checked));

test('the page renders inside the master page and posts back', async () => {
    await call('');
    assert.ok(await page.isVisible('form#ctl00_form1 ' + part('MSDDLB_pnl')));
    await Promise.all([page.waitForNavigation(), page.click('[id$=btnPost]')]);
    assert.strictEqual(await page.textContent('form#ctl00_form1 [id$=lblResult]'), 'posted back');
});

test('SelectAll, ClearSelection and Clear from code', async () => {
    assert.strictEqual(await call('SelectAll'), '3|Apple,Orange,Grapes|Black|1');
    assert.deepStrictEqual([await page.inputValue(part('MSDDLB_txtbox')), await page.getAttribute(part('MSDDLB_txtbox'), 'title'),
        await checked()], ['ALL', 'Apple,Orange,Grapes', [true, true, true, true]]);
    assert.strictEqual(await call('ClearSelection'), '0|Please select...|Black|1');
    assert.deepStrictEqual([await page.inputValue(part('MSDDLB_txtbox')), await checked()],
        ['Please select...', [false, false, false, false]]);
    assert.strictEqual(await call('Clear'), '0|Please select...|Black|1');
    assert.deepStrictEqual([await page.inputValue(part('MSDDLB_txtbox')), await checked()], ['Please select...', []]);
});

test('borders, colours, CSS class, Enabled and Width', async () => {
    assert.strictEqual(await call('Border'), '0|Please select...|Red|3');
    const borders = await page.$eval(part('MSDDLB_tbl'), table =>
        ['Right', 'Top', 'Left', 'Bottom'].map(side => table.style['border' + side]));
    assert.deepStrictEqual(borders, Array(4).fill('3px solid red'));
    for (const [name, error] of [['BorderSize', 'ArgumentOutOfRangeException'], ['BorderColor', 'NotSupportedException'],
        ['ForeColor', 'NotSupportedException'], ['CssClass&value=', 'NullReferenceException'],
        ['Width', 'ArgumentOutOfRangeException']])
        assert.strictEqual(await call(name), error, name);
    await call('CssClass&value=Picked');
    assert.deepStrictEqual([await page.getAttribute(part('MSDDLB_txtbox'), 'class'),
        await page.getAttribute(part('MSDDLB_cblst'), 'class')], ['Picked', 'Picked']);
    await call('Enabled');
    await page.click(part('MSDDLB_txtbox'), { force: true });
    assert.strictEqual(await page.isVisible(part('MSDDLB_div')), false);
});

test('AddAttribute puts an attribute on the list and appends to it', async () => {
    await call('AddAttribute');
    assert.strictEqual(await page.getAttribute(part('MSDDLB_cblst'), 'title'), 'Juices list');
});
